// The start: builds the scene, then turns typed commands (one a line, from standard input) into
// what a player does. See README.md for the command language.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        Changjing.Build();
        Run(Console.In, Console.Out);
    }

    public static void Run(TextReader input, TextWriter output)
    {
        string line;
        // Reads until input ends, so a file piped in runs as a script.
        while ((line = input.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped without an echo.
            if (line == "" || line.StartsWith("#")) continue;
            output.WriteLine("> " + line);
            // A failing command prints one "!" line and the script goes on. The inner exception's
            // message is used because MethodInfo.Invoke wraps a behaviour's exception in
            // TargetInvocationException.
            try { Do(line, output); }
            catch (Exception e) { output.WriteLine("! " + (e.InnerException ?? e).Message); }
        }
    }

    static void Do(string line, TextWriter output)
    {
        // Splits into at most three words, so the last one keeps its spaces. A command with too
        // few words throws IndexOutOfRangeException, which Run prints.
        string[] w = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        switch (w[0])
        {
            case "click": Click(Shown(w[1]), w[2]); break;
            case "clickat": Host.ClickAt(Number(w[1]), Number(w[2])); break;
            case "pointer": Host.SetPointer(Number(w[1]), Number(w[2])); break;
            case "wheel": Host.SetWheel(Number(w[1])); break;
            case "wait": Host.Wait(Number(w[1])); break;
            case "seed": UnityEngine.Random.InitState(int.Parse(w[1])); break;
            // The text starts after "set", the path and one space. For "set batting 1" that is
            // offset 5 + 7 = 12, giving "1"; with nothing after the path the text becomes "".
            case "set": Shown(w[1]).GetComponent<Text>().text = line.Length > 5 + w[1].Length ? line.Substring(5 + w[1].Length) : ""; break;
            // Only "1" activates; any other word hides the object. Path is used rather than Shown,
            // so a hidden child can still be reached through an active parent.
            case "active": Path(w[1]).SetActive(w[2] == "1"); break;
            case "print": Print(w[1], output); break;
            // Prints -1 when the key was never stored.
            case "prefs": output.WriteLine(w[1] + " = " + PlayerPrefs.GetInt(w[1], -1)); break;
            case "cursor":
                output.WriteLine("cursor visible: " + Cursor.visible);
                // Equal entries in Host.drawn are counted together, one line per distinct value.
                foreach (var d in Host.drawn.GroupBy(d => d)) output.WriteLine("drawn " + d.Count() + "x: " + d.Key);
                break;
            default: throw new ArgumentException("unknown command " + w[0]);
        }
    }

    /// <summary>
    /// Invariant culture, so "1.5" parses the same under any locale.
    /// </summary>
    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    // A path: its first name is found as GameObject.Find finds it, the rest are children.
    public static GameObject Path(string path)
    {
        string[] names = path.Split('/');
        // Only the first name needs to be active, because GameObject.Find skips inactive objects.
        // Later names go through Transform.Find, which also finds hidden children.
        GameObject g = GameObject.Find(names[0]) ?? throw new ArgumentException(names[0] + " is not in the scene or hidden");
        for (int i = 1; i < names.Length; i++)
            g = (g.transform.Find(names[i]) ?? throw new ArgumentException(names[i] + " is not under " + g.name)).gameObject;
        return g;
    }

    // Only what is shown can be clicked or set.
    static GameObject Shown(string path)
    {
        GameObject g = Path(path);
        // activeInHierarchy also requires every ancestor to be active.
        return g.activeInHierarchy ? g : throw new ArgumentException(path + " is hidden");
    }

    // A button click calls that public method of a behaviour on the object.
    static void Click(GameObject g, string method)
    {
        // Behaviours are tried in the order they were added. The first one with a public,
        // parameterless instance method of that exact name handles the click.
        foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>())
        {
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
            if (m != null)
            {
                m.Invoke(b, null);
                return;
            }
        }
        throw new ArgumentException(g.name + " has no button " + method);
    }

    static void Print(string path, TextWriter output)
    {
        GameObject g = Path(path);
        // A hidden object can still be printed; it is just marked.
        string hidden = g.activeInHierarchy ? "" : " (hidden)";
        if (g.GetComponent<Text>() is Text t) output.WriteLine(path + hidden + " = " + t.text);
        if (g.GetComponent<Image>() is Image i) output.WriteLine(path + hidden + " colour " + i.color + (i.sprite != null ? " sprite " + i.sprite.name : ""));
        if (g.GetComponent<Slider>() is Slider s) output.WriteLine(path + hidden + " value " + s.value);
        // Only an object with none of the three components prints its position.
        if (g.GetComponent<Text>() == null && g.GetComponent<Image>() == null && g.GetComponent<Slider>() == null)
            output.WriteLine(path + hidden + " at " + g.transform.position);
    }
}
