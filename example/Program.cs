/*
 * Turns standard input into engine actions, one command a line: "wait" runs frames, "show" prints
 * the tree of active objects, "click" invokes a script method by reflection, and "drag" sets the
 * pointer and fires the drag handlers. Main must register the scenes before loading one, and it
 * reads until end of input or until Engine.quitting is set. The tests call Command directly, so
 * its parsing is shared by both drivers.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part: starts on "Main Menu" and takes the player's typed commands, one a
/// line, until the input ends or the game quits. Time passes only with "wait".
/// </summary>
public static class Program
{
    public static void Main()
    {
        // Registration comes first because Engine.Load calls scenes[name] and would throw for a
        // name that isn't registered.
        Scenes.Register();
        Engine.Load("Main Menu");
        string line;
        while (!Engine.quitting && (line = Console.ReadLine()) != null) Command(line);
    }

    public static void Command(string line)
    {
        // With a limit of four words, the fourth word keeps the rest of the line, inner spaces
        // included, so "click Obj Method two words" passes "two words" as the argument.
        var words = line.Split(' ', 4, StringSplitOptions.RemoveEmptyEntries);
        float x = 0, y = 0;
        // A blank line, or one of only spaces, has no words and is ignored without a message.
        if (words.Length == 0) return;
        // Each command needs an exact word count and parsable numbers; for example "wait 1 2" or
        // "wait x" falls through to "unknown command".
        if (words[0] == "wait" && words.Length == 2 && Number(words[1], out x)) Engine.Run(x);
        else if (words[0] == "show" && words.Length == 1) Show();
        else if (words[0] == "click" && words.Length >= 3) Click(words[1], words[2], words.Length == 4 ? words[3] : "");
        else if (words[0] == "drag" && words.Length == 4 && Number(words[2], out x) && Number(words[3], out y)) Drag(words[1], x, y);
        else Console.WriteLine("unknown command: " + line);
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same whatever the machine's locale.
    /// </summary>
    static bool Number(string text, out float value) =>
        float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

    /// <summary>Calls a public method of a script on the object, as a button does.</summary>
    static void Click(string objectName, string methodName, string text)
    {
        var go = Find(objectName);
        if (go == null) return;
        foreach (var script in go.GetComponents<MonoBehaviour>())
        {
            // DeclaredOnly limits the search to methods the script's own class declares, so
            // inherited members such as Invoke can't be clicked; the first script in component
            // order that declares the name wins.
            var method = script.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (method == null) continue;
            // A one-parameter method gets the text, which is empty when no fourth word was given;
            // any other method is called with no arguments.
            method.Invoke(script, method.GetParameters().Length == 1 ? new object[] { text } : null);
            return;
        }
        Console.WriteLine($"no method {methodName} on {objectName}");
    }

    static void Drag(string objectName, float x, float y)
    {
        var go = Find(objectName);
        if (go == null) return;
        // The pointer reaches the handlers only through Input.mousePosition; the event data is a
        // new object with nothing set.
        Input.mousePosition = new Vector3(x, y, 0);
        var data = new PointerEventData();
        // Every OnDrag handler runs before any OnEndDrag handler.
        foreach (var handler in go.GetComponents<IDragHandler>()) handler.OnDrag(data);
        foreach (var handler in go.GetComponents<IEndDragHandler>()) handler.OnEndDrag(data);
    }

    static GameObject Find(string objectName)
    {
        // Only active objects are found, so a hidden object reports "no active object".
        var go = GameObject.Find(objectName);
        if (go == null) Console.WriteLine("no active object " + objectName);
        return go;
    }

    static void Show()
    {
        Console.WriteLine($"scene {Engine.scene}, screen {Screen.width} x {Screen.height}{(Screen.fullScreen ? " full screen" : "")}");
        foreach (var root in Engine.objects.Where(o => o.transform.parent == null)) Show(root, "");
    }

    static void Show(GameObject go, string indent)
    {
        // An inactive object hides its whole subtree as well.
        if (!go.activeSelf) return;
        var t = go.transform;
        var line = indent + go.name;
        // Only transform parts that differ from the default are printed; an object at the origin,
        // unscaled and unrotated, prints just its name.
        if (!t.localPosition.Equals(new Vector3())) line += " at " + t.localPosition;
        if (!t.localScale.Equals(new Vector3(1, 1, 1))) line += " scale " + t.localScale;
        if (!t.localRotation.eulerAngles.Equals(new Vector3())) line += " rotation " + t.localRotation.eulerAngles;
        foreach (var text in go.GetComponents<Text>()) line += $" \"{text.text}\"";
        Console.WriteLine(line);
        // Children are found by scanning every object, so they print in creation order.
        foreach (var child in Engine.objects.Where(o => o.transform.parent == t)) Show(child, indent + "  ");
    }
}
