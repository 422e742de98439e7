using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The gold and dough ad popup.
/// </summary>
public class Gold_getVC : MonoBehaviour
{
	public Text text_gold;
	public Text text_refill_dough;

	/// <summary>
	/// Shows the gold an ad pays, level x 100,000 as AdrewardMethod_Gold grants.
	/// </summary>
	public void check_gold_get ()
	{
		text_gold.text = Currency.currency (h.script._world.level * 100000);
	}
}
