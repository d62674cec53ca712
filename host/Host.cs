using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using CatlikeCoding.TextBox;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: registers the scenes, loads the first one, and plays the typed commands
/// (stdin or a file given as the first argument) on the simulated clock.
/// </summary>
public static class Host
{
    const float Frame = 1f / 30f;

    public static int Main(string[] args)
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Start();
        var input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
        string line;
        while ((line = input.ReadLine()) != null)
        {
            try { if (!Run(line)) break; }
            catch (ArgumentException e) { Console.WriteLine(e.Message); }
        }
        return 0;
    }

    static List<(FieldInfo field, object value)> firstValues;

    /// <summary>As a new launch of the app: the game's static fields back to the values they had
    /// when it was first loaded in this process.</summary>
    public static void ResetStatics()
    {
        if (firstValues == null)
        {
            firstValues = typeof(INPUT_A).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
                .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, Copy(f.GetValue(null)))).ToList();
            return;
        }
        foreach (var (field, value) in firstValues) field.SetValue(null, Copy(value));
    }

    static object Copy(object v) => v is Array a ? a.Clone() : v is UnityScript.Lang.Array ? new UnityScript.Lang.Array() : v;

    /// <summary>Launches the app: loads the first scene and runs until the main scene has started.</summary>
    public static void Start()
    {
        Engine.Reset();
        ResetStatics();
        Inspector.Reset();
        Scenes.Register();
        Engine.LoadScene("loading", false);
        Engine.Run(3f, Frame);
    }

    /// <summary>Runs one typed command; false on quit.</summary>
    public static bool Run(string line)
    {
        var p = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (p.Length == 0 || p[0].StartsWith("#")) return true;
        Console.WriteLine("> " + line.Trim());
        switch (p[0])
        {
            case "tap": Press(p[1]); Engine.Step(Frame); Input.Release(); Engine.Run(0.5f, Frame); break;
            case "hold": Press(p[1]); Engine.Run(float.Parse(p[2]), Frame); Input.Release(); Engine.Run(0.5f, Frame); break;
            case "drag":
                Press(p[1]); Engine.Run(1.2f, Frame);
                var from = Input.mousePosition; var to = ScreenOf(Find(p[2]));
                for (int i = 1; i <= 10; i++) { Input.Move(Vector3.Lerp(from, to, i / 10f)); Engine.Step(Frame); }
                Engine.Run(0.3f, Frame); Input.Release(); Engine.Run(0.5f, Frame); break;
            case "pinch":
                // Two fingers on NAME, 200 pixels apart, spread by PIXELS over ten frames (negative: together).
                Press(p[1]); Engine.Step(Frame);
                var at = (Vector2)Input.mousePosition; var step = new Vector2(float.Parse(p[2]) / 20, 0);
                for (int i = 1; i <= 10; i++)
                {
                    var half = new Vector2(100, 0) + step * i;
                    Input.SetTouches(new Touch { position = at - half, deltaPosition = step * -1 }, new Touch { position = at + half, deltaPosition = step });
                    Engine.Step(Frame);
                }
                Input.SetTouches(); Input.Release(); Engine.Run(0.5f, Frame); break;
            case "type":
                var field = Find(p[1]).GetComponent<InputField>();
                field.ActivateInputField(); Engine.Step(Frame);
                field.text = p.Length > 2 ? p[2] : ""; Engine.Run(0.3f, Frame);
                field.DeactivateInputField(); Engine.Run(0.3f, Frame); break;
            case "pick": Phone.picked = DateTime.ParseExact(p[1] + " " + (p.Length > 2 ? p[2] : "00:00"), "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture); Engine.Run(0.5f, Frame); break;
            case "back": Input.PressKey(KeyCode.Escape); Engine.Run(0.5f, Frame); break;
            case "wait": Engine.Run(float.Parse(p[1]), Frame); break;
            case "look": Console.WriteLine(Look(p[1])); break;
            case "quit": return false;
            default: Console.WriteLine("unknown command: " + p[0]); break;
        }
        return true;
    }

    /// <summary>The active object named NAME: a panel's own button before the one of that name beside the camera.</summary>
    public static GameObject Find(string name) =>
        Engine.Roots().Where(r => r.GetComponent<Camera>() == null).SelectMany(r => r.GetComponentsInChildren<Transform>()).Select(t => t.gameObject)
            .FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? GameObject.Find(name) ?? throw new ArgumentException("no active object named " + name);

    static Vector3 ScreenOf(GameObject g) => Camera.main.WorldToScreenPoint(g.transform.position);

    static void Press(string name) => Input.Press(ScreenOf(Find(name)));

    /// <summary>What the object shows: active or not, position, scale, sprite and text.</summary>
    public static string Look(string name)
    {
        var g = GameObject.Find(name) ?? Engine.Roots().SelectMany(r => r.GetComponentsInChildren<Transform>()).Select(t => t.gameObject).FirstOrDefault(o => o.name == name);
        if (g == null) return name + ": none";
        var sprite = g.GetComponent<SpriteRenderer>()?.sprite;
        var text = g.GetComponent<TextBox>()?.text ?? g.GetComponent<TextMesh>()?.text ?? g.GetComponent<InputField>()?.text;
        return string.Format("{0}: {1} at {2}{3}{4}{5}", name, g.activeInHierarchy ? "active" : "inactive", g.transform.position,
            g.transform.localScale != Vector3.one ? " scale " + g.transform.localScale : "",
            sprite != null ? " sprite " + sprite.name : "", text != null ? " text \"" + text.Replace("\n", "\\n") + "\"" : "");
    }
}
