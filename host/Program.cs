// The start: does the Unity player's part for this game. It loads the scene, then reads the command language of
// DESIGN.md from standard input, one command a line, each followed by one frame of 1/40 s (40 frames a game second).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

MainScene.Load();
Engine.Frame(1f / 40); // the first frame shows before the player can touch anything
string line;
while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
{
    string[] w = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    if (w.Length == 0) continue;
    if (w[0] == "quit") break;
    try
    {
        switch (w[0])
        {
            case "wait":
                for (int i = (int)Math.Round(double.Parse(w[1], CultureInfo.InvariantCulture) * 40); i > 0 && !Engine.QuitRequested; i--) Engine.Frame(1f / 40);
                break;
            case "call": Call(w[1], w.Length > 2 ? w[2] : null); break;
            case "open": case "close": Find(w[1]).SetActive(w[0] == "open"); break;
            case "type": (Find(w[1]).GetComponent<InputField>() ?? throw new Exception("no input field " + w[1])).text = w.Length > 2 ? w[2] : ""; break;
            case "key": Input.PressKey(Enum.Parse<KeyCode>(w[1], true)); break;
            case "tap": Input.Tap(Find(w[1]).transform.position); break;
            case "show": Show(w.Length > 1 ? Find(w[1]) : null); break;
            default: throw new Exception("no command " + w[0]);
        }
    }
    catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); } // the pressed button threw, as in Unity's console
    catch (Exception e) { Console.WriteLine("? " + line.Trim() + ": " + (e is IndexOutOfRangeException ? "missing argument" : e.Message)); }
    if (!Engine.QuitRequested) Engine.Frame(1f / 40);
}

// Any scene object, active or not, by its name or its path.
static GameObject Find(string name) =>
    Engine.SceneObjects.FirstOrDefault(o => o.name == name || Path(o) == name) ?? throw new Exception("no object " + name);

static string Path(GameObject o) => o.transform.parent == null ? o.name : Path(o.transform.parent.gameObject) + "/" + o.name;

// Presses the button bound to TYPE.METHOD: the public method of the first active component of that type (or a subtype),
// else of one on a hidden object, which a Unity button calls as well.
static void Call(string target, string arg)
{
    int dot = target.LastIndexOf('.');
    string typeName = target.Substring(0, Math.Max(dot, 0)), methodName = target.Substring(dot + 1);
    var component = Engine.SceneObjects.OrderBy(o => !o.activeInHierarchy).SelectMany(o => o.GetComponents<Component>())
        .FirstOrDefault(c => IsA(c.GetType(), typeName)) ?? throw new Exception("no " + typeName);
    var method = component.GetType().GetMethods().FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == (arg == null ? 0 : 1))
        ?? throw new Exception("no method " + target + (arg == null ? "()" : "(ARG)"));
    object[] args = arg == null ? null : new[] { method.GetParameters()[0].ParameterType == typeof(int) ? int.Parse(arg) : (object)arg };
    method.Invoke(component, args);
}

static bool IsA(Type type, string name) => type != null && (type.Name == name || IsA(type.BaseType, name));

// What the screen shows: each active object (under root, or all) with its text and an image's fill below 1;
// without a root only the objects that show one of these.
static void Show(GameObject root)
{
    foreach (var o in Engine.SceneObjects.Where(o => o.activeInHierarchy && (root == null || Path(o) == Path(root) || Path(o).StartsWith(Path(root) + "/"))))
    {
        string text = o.GetComponent<Text>()?.text, shows = string.IsNullOrEmpty(text) ? "" : " " + text.Replace("\n", " / ");
        var image = o.GetComponent<Image>();
        if (image != null && image.fillAmount < 1) shows += " [fill " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture) + "]";
        if (root != null || shows != "") Console.WriteLine(Path(o) + shows);
    }
}
