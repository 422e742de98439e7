using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Starts the title scene, then plays the game from typed commands, one a line:
/// tap NAME, press OBJECT METHOD [N], wait SECONDS, show, quit (end of input quits too).
/// </summary>
public static class Program
{
    static readonly string[] mouse = { "OnMouseDown", "OnMouseUp", "OnMouseUpAsButton" };

    public static void Main()
    {
        start();
        string line;
        while ((line = Console.ReadLine()) != null)
            if (!run(line, Console.Out)) return;
        Engine.Quit();
    }

    /// <summary>
    /// Loads the title scene, as the app does when it opens.
    /// </summary>
    public static void start()
    {
        Scenes.register();
        Engine.LoadScene("start");
        Engine.Frame();
    }

    /// <summary>
    /// Carries out one command; false once the app has quit.
    /// </summary>
    public static bool run(string line, TextWriter output)
    {
        string[] word = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (word.Length == 0) return true;
        try
        {
            switch (word[0])
            {
                case "tap" when word.Length == 2:
                    GameObject target = find(word[1]);
                    if (target == null) output.WriteLine("nothing to tap named " + word[1]);
                    else Engine.Tap(target);
                    break;
                case "press" when word.Length >= 3:
                    press(word, output);
                    break;
                case "wait" when word.Length == 2:
                    Engine.Run(float.Parse(word[1], System.Globalization.CultureInfo.InvariantCulture));
                    break;
                case "show":
                    show(output);
                    break;
                case "quit":
                    Engine.Quit();
                    return false;
                default:
                    output.WriteLine("commands: tap NAME | press OBJECT METHOD [N] | wait SECONDS | show | quit");
                    break;
            }
        }
        catch (Exception e) when (e is FormatException || e is TargetParameterCountException)
        {
            output.WriteLine(e.Message);
        }
        return true;
    }

    /// <summary>
    /// A UI button of a shown panel: the script method it is bound to, with its number if it takes one.
    /// </summary>
    static void press(string[] word, TextWriter output)
    {
        var button = Array.Find(Scenes.buttons, b => b.target == word[1] && Array.IndexOf(b.methods, word[2]) >= 0);
        GameObject go = button.panel == null || find(button.panel) == null ? null : find(word[1]);
        foreach (MonoBehaviour b in go == null ? new MonoBehaviour[0] : go.GetComponents<MonoBehaviour>())
        {
            MethodInfo m = b.GetType().GetMethod(word[2], BindingFlags.Instance | BindingFlags.Public);
            if (m == null) continue;
            m.Invoke(b, word.Length > 3 ? new object[] { int.Parse(word[3]) } : null);
            Engine.Frame();
            return;
        }
        output.WriteLine("no button " + word[2] + " of " + word[1] + " is shown");
    }

    /// <summary>
    /// What the screen shows: the texts of the shown objects, a line for each row of a panel (or
    /// each top object), then what can be tapped.
    /// </summary>
    public static void show(TextWriter output)
    {
        List<GameObject> rows = new List<GameObject>();
        Dictionary<GameObject, List<string>> texts = new Dictionary<GameObject, List<string>>();
        List<string> taps = new List<string>();
        foreach (GameObject go in Engine.objects)
        {
            if (!go.activeInHierarchy) continue;
            Text t = go.GetComponent<Text>();
            if (t != null && t.text != "")
            {
                List<GameObject> path = new List<GameObject> { go };
                while (path[0].transform.parent != null) path.Insert(0, path[0].transform.parent.gameObject);
                GameObject row = path[path.Count > 2 ? 1 : 0];
                if (!texts.ContainsKey(row)) { rows.Add(row); texts[row] = new List<string>(); }
                texts[row].Add((row == go ? "" : go.name + "=") + t.text.Replace("\n", " / "));
            }
            if (Array.Exists(go.GetComponents<MonoBehaviour>(), b => Array.Exists(mouse, n => b.GetType().GetMethod(n, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null)))
                taps.Add(go.name);
        }
        foreach (GameObject row in rows)
            output.WriteLine(row.name + ": " + string.Join("  ", texts[row]));
        List<string> names = new List<string>();
        foreach (string name in taps)
            if (!names.Contains(name)) names.Add(name);
        output.WriteLine("tap: " + string.Join(", ", names.ConvertAll(name =>
        {
            int n = taps.FindAll(x => x == name).Count;
            return n > 1 ? name + " x" + n : name;
        })));
    }

    static GameObject find(string name)
    {
        return Engine.objects.Find(go => go.name == name && go.activeInHierarchy);
    }
}
