// The typed input of the example: each line is what the player would do with the mouse and the
// screen, and `show` prints what the screen would show. Each action is followed by one frame.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Each typed line goes to one handler. Most handlers end with Engine.Frame, so the game reacts
/// once before the next line is read.
/// </summary>
public static class Commands
{
    public static void Run(string line)
    {
        // Anything after a '#' is dropped as a remark, and runs of spaces collapse. So "click
        // New game # reset" gives the words click, New, game.
        var words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        // The words after the command are rejoined with single spaces, so object names that
        // contain spaces, such as "New game", still match.
        string rest = string.Join(" ", words.Skip(1));
        // A case whose when-guard fails, such as mouse with the wrong number of words, falls
        // through to the unknown-command message.
        switch (words[0])
        {
            case "click": Click(rest); break;
            // The object name and the method name are single words. Everything from the fourth
            // word on becomes one string argument, and exactly three words mean a call with no
            // argument.
            case "send" when words.Length > 2: Send(words[1], words[2], words.Length > 3 ? string.Join(" ", words.Skip(3)) : null); break;
            // tap runs only when some object of that name exists, active or not; Engine.Tap then
            // calls OnMouseUp only on live scripts.
            case "tap" when Find(rest) != null:
                Engine.Tap(Find(rest));
                Engine.Frame();
                break;
            case "mouse" when words.Length == 4:
                // The press holds only for the frame that follows, because Input.EndFrame clears
                // it at the end of that frame.
                Input.PressMouseButton(int.Parse(words[1]), new Vector3(Number(words[2]), Number(words[3]), 0));
                Engine.Frame();
                break;
            // The last word is the value and the words between form the axis name, so "axis Mouse
            // ScrollWheel 0.5" sets "Mouse ScrollWheel" to 0.5. The axis keeps that value, and no
            // frame runs here.
            case "axis" when words.Length > 2: Input.SetAxis(string.Join(" ", words[1..^1]), Number(words[^1])); break;
            // wait runs round(seconds / FrameTime) frames, so "wait 2" runs 120 frames of 1/60 s.
            case "wait" when words.Length == 2: Engine.Run(Number(words[1])); break;
            case "show": Show(); break;
            default: Console.WriteLine("Unknown command: " + line); break;
        }
    }

    /// <summary>
    /// The invariant culture makes "0.5" parse the same on any machine locale.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    // The active object of that name, else an inactive one.
    public static GameObject Find(string name)
    {
        // Passing true includes inactive objects, and searching by Transform reaches every object,
        // since each one has a transform.
        var found = Object.FindObjectsOfType<Transform>(true).Select(t => t.gameObject).Where(o => o.name == name).ToArray();
        // When several objects share the name, the first match in search order wins; when none has
        // the name, the result is null.
        return found.FirstOrDefault(o => o.activeInHierarchy) ?? found.FirstOrDefault();
    }

    static void Click(string name)
    {
        var target = Find(name);
        if (target == null || !target.activeInHierarchy)
        {
            Console.WriteLine("No active button or toggle named " + name);
            return;
        }
        // A toggle is flipped rather than clicked. An object with neither a Toggle nor a Button
        // gets no action but still one frame.
        var toggle = target.GetComponent<Toggle>();
        if (toggle != null) toggle.isOn = !toggle.isOn;
        else target.GetComponent<Button>()?.onClick.Invoke();
        Engine.Frame();
    }

    // A public method called as a button wired to it would call it.
    static void Send(string objectName, string method, string argument)
    {
        var target = Find(objectName);
        // A missing object yields an empty array, so the loop is skipped and the not-found message
        // is printed.
        foreach (var script in target?.GetComponents<MonoBehaviour>() ?? new MonoBehaviour[0])
        {
            // The first public method with that name whose parameter count matches is used: one
            // parameter when an argument was typed, none otherwise. Scripts are searched in
            // component order.
            var info = script.GetType().GetMethods().FirstOrDefault(m => m.Name == method && m.GetParameters().Length == (argument == null ? 0 : 1));
            if (info == null) continue;
            // The typed text is converted to the parameter's type, so "10" becomes the int 10 for
            // an int parameter.
            var args = argument == null ? null : new[] { Convert.ChangeType(argument, info.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
            try { info.Invoke(script, args); }
            catch (TargetInvocationException e) { Engine.Report(e.InnerException); }
            Engine.Frame();
            return;
        }
        Console.WriteLine("No method " + method + " on " + objectName);
    }

    static void Show()
    {
        Console.WriteLine($"Scene {Engine.Scene}, time {Time.time:F1} s, time scale {Time.timeScale}, shadows {QualitySettings.shadows}");
        foreach (var t in Object.FindObjectsOfType<Text>().Where(t => !string.IsNullOrEmpty(t.text)))
            Console.WriteLine($"  {t.gameObject.name}: {t.text}");
        foreach (var s in Object.FindObjectsOfType<Slider>())
            Console.WriteLine($"  {s.gameObject.name}: slider {s.value:F2}");
        foreach (var t in Object.FindObjectsOfType<Toggle>())
            Console.WriteLine($"  {t.gameObject.name}: toggle {(t.isOn ? "on" : "off")}");
        Print("Buttons", Object.FindObjectsOfType<Button>().Select(b => "[" + b.gameObject.name + "]"));
        var camera = Camera.main;
        // A null stolyx counts as no tables, and only tables active in the hierarchy are listed.
        var tables = (SetTable.stolyx ?? new GameObject[0]).Where(t => t != null && t.activeInHierarchy).ToArray();
        // Each table is projected through the main camera; with no main camera only the names are
        // printed.
        Print("Tables", tables.Select(t => t.name + (camera == null ? "" : " at screen " + Screen(camera, t.transform.position))));
        // This goes two levels down: each child of a table is a position, and each child of a
        // position is a model placed there, printed as "position: model".
        Print("Models", tables.SelectMany(t => t.transform.Cast<Transform>()).SelectMany(p => p.Cast<Transform>().Select(m => p.gameObject.name + ": " + m.gameObject.name)));
        var shop = Popularity.instance;
        if (shop != null)
            Print("Furniture", new[] { shop.AReklamaObj, shop.DrziakNahryObj, shop.policaObj, shop.TVObj }.Where(o => o.activeSelf).Select(o => o.name));
        var player = Object.FindObjectOfType<PlayerController>();
        if (player != null) Console.WriteLine($"  Player at {player.transform.position}, camera at {camera.transform.position}");
        foreach (var a in Object.FindObjectsOfType<AudioSource>())
            Console.WriteLine($"  {a.gameObject.name}: {(a.isPlaying ? "plays " + a.clip.name : "silent")}{(a.mute ? ", muted" : "")}");
    }

    static string Screen(Camera camera, Vector3 position)
    {
        var p = camera.WorldToScreenPoint(position);
        // The coordinates are rounded to whole pixels, so (412.6, 300.2) prints "413 300".
        return $"{p.x:F0} {p.y:F0}";
    }

    static void Print(string title, System.Collections.Generic.IEnumerable<string> names)
    {
        var list = names.ToArray();
        // An empty list prints nothing, so a title appears only when there is something under it.
        if (list.Length > 0) Console.WriteLine($"  {title}: {string.Join(", ", list)}");
    }
}
