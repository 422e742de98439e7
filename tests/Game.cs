using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens the app as the example does, with its own PlayerPrefs file, and plays typed commands.
/// </summary>
public sealed class Game : IDisposable
{
    readonly string prefs = Path.Combine(Path.GetTempPath(), "mandoo-test-" + Guid.NewGuid() + ".json");

    public Game(bool tap_start = true)
    {
        PlayerPrefs.path = prefs;
        Advertisement.ready = true;
        Advertisement.result = ShowResult.Finished;
        AdColony.available = true;
        AdColony.shown = true;
        Program.start();
        if (tap_start) run("tap start");
    }

    /// <summary>
    /// Quits and opens the app again on the same PlayerPrefs file.
    /// </summary>
    public void restart(bool tap_start = true)
    {
        run("quit");
        PlayerPrefs.path = prefs;
        Program.start();
        if (tap_start) run("tap start");
    }

    public string run(params string[] lines)
    {
        StringWriter output = new StringWriter();
        foreach (string line in lines)
            Program.run(line, output);
        return output.ToString();
    }

    /// <summary>
    /// Taps the kneading board until a batch is laid out; golden and failed rolls are kept out.
    /// </summary>
    public void batch()
    {
        w.Goldenmandoo_rate = int.MaxValue;
        w.Blackmandoo_rate = int.MaxValue;
        while (h.script._click.clickstart) run("tap board");
    }

    /// <summary>
    /// Taps the dumplings on the counter until kneading reopens.
    /// </summary>
    public void sell()
    {
        while (!h.script._click.clickstart)
            run("tap " + h.script._click.sellmanoo_inst.Find(m => m != null).name);
    }

    public GameObject find(string name) { return Engine.objects.Find(go => go.name == name); }
    public int count(string name) { return Engine.objects.FindAll(go => go.name == name).Count; }
    public string popup { get { return w.system_pop.activeSelf ? w.system_text.text : null; } }
    public world w { get { return h.script._world; } }
    public mandoo_stats.mandooes dish(int n) { return h.script._mandoo_stats.mandoo_arr[n]; }
    public source_stats.sources source(int n) { return h.script._source_stats.source_arr[n]; }

    public void Dispose()
    {
        File.Delete(prefs);
    }
}
