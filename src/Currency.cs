using System.Globalization;

/// <summary>
/// Formats gold and counts for display.
/// </summary>
public static class Currency
{
	/// <summary>
	/// The whole amount with thousands separators: 1234567 gives "1,234,567".
	/// </summary>
	public static string currency (long x)
	{
		return x.ToString ("#,0", CultureInfo.InvariantCulture);
	}

	public static string currency (float x)
	{
		return currency ((long)x);
	}
}
