// The engine's part of the game, as the example plays it: builds the two scenes from the scripts'
// own fields, runs frames, passes on the player's clicks, keys and triggers, and prints what changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using SWS;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Each command runs one or more frames and then prints only the state lines that differ from the
/// last ones printed. The maps named (the scene being built) and seen (what was last printed) are
/// the only state shared between commands.
/// </summary>
public class Host
{
    /// <summary>
    /// Every frame the host runs moves the clock this far, so "wait 1" runs 30 frames.
    /// </summary>
    const float FrameSeconds = 1 / 30f;
    // How many objects an array field names, as a scene file would hold them.
    static readonly Dictionary<string, int> ArrayLengths = new Dictionary<string, int> { ["views"] = 5, ["CP"] = 60 };
    /// <summary>
    /// These CP indices are tagged "Compeletor" and each one closes a stage, so the stages are 0–2,
    /// 3–5 and so on, up to 55–59.
    /// </summary>
    static readonly int[] LastCheckpoints = { 2, 5, 8, 11, 14, 18, 22, 26, 30, 34, 39, 44, 49, 54, 59 };

    /// <summary>
    /// Gives one object per name while a scene is built, so a field and an Add call that use the
    /// same name share one object; Build clears it.
    /// </summary>
    readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();
    /// <summary>
    /// The state lines last printed, keyed as State keys them.
    /// </summary>
    Dictionary<string, string> seen = new Dictionary<string, string>();

    public Host()
    {
        // Load calls SceneBuilder straight away, so it must be set before Load(0); the menu is
        // then built and its first frame printed inside this constructor.
        Engine.SceneBuilder = Build;
        Engine.Load(0);
    }

    /// <summary>Finds the scene's object of that name, shown or hidden.</summary>
    public GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name);

    public void Run(string line)
    {
        // With a count of 2, the first word is the command and the rest, spaces included, is its
        // argument: "click A.B" gives "click" and "A.B".
        var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        var arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "click": Click(arg); break;
            case "key": case "release": Key(words[0] == "key", arg); break;
            // A number that does not parse falls through to default as an unknown command. The
            // frame count is rounded: "wait 0.5" runs 15 frames, but "wait 0.01" gives 0.3, which
            // rounds to 0 frames.
            case "wait" when float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
                for (int i = 0; i < Math.Round(seconds / FrameSeconds); i++) Engine.Frame(FrameSeconds);
                break;
            case "enter": Enter(arg); break;
            case "show": Show(arg); break;
            default: Console.WriteLine("unknown command: " + line.Trim()); break;
        }
        // Runs after every command, including one that failed, which then prints nothing unless a
        // frame it ran changed something.
        PrintChanges();
    }

    void Click(string arg)
    {
        var dot = arg.LastIndexOf('.');
        // The part before the last dot is matched against the simple type name of any script in
        // the scene, the first match winning, hidden objects and disabled scripts included. With
        // no dot, script stays null and the command is refused.
        var script = dot < 0 ? null : Engine.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).FirstOrDefault(s => s.GetType().Name == arg[..dot]);
        // Only a public method with no parameters is found.
        var method = script?.GetType().GetMethod(arg[(dot + 1)..], Type.EmptyTypes);
        if (method == null)
        {
            Console.WriteLine("no button " + arg + " in this scene");
            return;
        }
        // Engine.Call starts a returned IEnumerator as a coroutine and logs exceptions. The frame
        // after it lets Update and any due coroutines react to the click.
        Engine.Call(script, method);
        Engine.Frame(FrameSeconds);
    }

    void Key(bool down, string name)
    {
        // TryParse also accepts a number, so IsDefined is what turns away a number that is no
        // KeyCode.
        if (!Enum.TryParse<KeyCode>(name, out var key) || !Enum.IsDefined(key))
        {
            Console.WriteLine("unknown key " + name);
            return;
        }
        // Press marks the key as just pressed only if it was not held already; the one frame below
        // sees that, then EndFrame clears it.
        if (down) Input.Press(key);
        else Input.Release(key);
        Engine.Frame(FrameSeconds);
    }

    /// <summary>The car that the camera follows enters the trigger of the named object.</summary>
    void Enter(string name)
    {
        // The Transform that the first RCCCarCamera on an active object follows.
        var car = Object.FindObjectOfType<RCCCarCamera>()?.playerCar;
        var target = Find(name);
        var trigger = target?.GetComponent<Collider>();
        if (car == null) Console.WriteLine("no car in this scene");
        else if (trigger == null || !trigger.enabled || !target.activeSelf) Console.WriteLine("no trigger to enter at " + name);
        else
        {
            // Both sides get OnTriggerEnter, each with the other's collider, the car's scripts
            // first; private handlers are reached too.
            car.gameObject.SendMessage("OnTriggerEnter", trigger);
            target.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
        }
        // A frame runs even when no trigger was entered.
        Engine.Frame(FrameSeconds);
    }

    void Show(string name)
    {
        var o = Find(name);
        if (o == null)
        {
            Console.WriteLine("no object " + name);
            return;
        }
        Console.WriteLine(name + (o.activeSelf ? " shown" : " hidden") + " at " + o.transform.position + " angles " + o.transform.eulerAngles);
        // Lists only public instance fields, not properties. A component that is not a Behaviour
        // is always reported as enabled.
        foreach (var c in o.GetComponents<Component>().Where(c => c is not Transform))
        {
            var fields = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => " " + f.Name + "=" + Format(f.GetValue(c)));
            Console.WriteLine("  " + c.GetType().Name + (c is Behaviour { enabled: false } ? " disabled" : " enabled") + string.Concat(fields));
        }
    }

    /// <summary>
    /// Objects print as their names and arrays print item by item. Numbers use the invariant
    /// culture, so the output does not change with the machine's culture.
    /// </summary>
    static string Format(object value) => value switch
    {
        null => "none",
        Object o => o.name,
        Array a => "[" + string.Join(", ", a.Cast<object>().Select(Format)) + "]",
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => value.ToString(),
    };

    /// <summary>One line per object shown or hidden, text, pref and time scale; object lines keyed "o:".</summary>
    static Dictionary<string, string> State()
    {
        // Object lines are prefixed "o:" so that Build can tell them apart. Two objects with the
        // same name share a key, and the later one wins.
        var state = new Dictionary<string, string>();
        foreach (var o in Engine.Objects)
        {
            state["o:" + o.name] = o.name + (o.activeSelf ? " shown" : " hidden");
            var text = o.GetComponent<UnityEngine.UI.Text>();
            if (text != null) state["o:" + o.name + " text"] = o.name + " text \"" + text.text + "\"";
        }
        foreach (var pref in PlayerPrefs.All) state["pref " + pref.Key] = "pref " + pref.Key + " = " + pref.Value;
        state["time scale"] = "time scale " + Time.timeScale.ToString(CultureInfo.InvariantCulture);
        return state;
    }

    void PrintChanges()
    {
        var now = State();
        // Prints keys that are new or whose line changed. Keys that are gone, such as the objects
        // of an unloaded scene, print nothing.
        foreach (var (key, line) in now)
            if (!seen.TryGetValue(key, out var before) || before != line) Console.WriteLine(line);
        seen = now;
    }

    void Build(int level)
    {
        // Only levels 0 and 2 are built; any other level gets an empty scene.
        named.Clear();
        if (level == 0) Menu();
        else if (level == 2) Race();
        // The new scene's objects are compared with how it was built; prefs and time scale go on.
        seen = State().Where(s => s.Key.StartsWith("o:")).Concat(seen.Where(s => !s.Key.StartsWith("o:"))).ToDictionary(s => s.Key, s => s.Value);
        Console.WriteLine("scene " + level + " loaded");
        Engine.Frame(FrameSeconds);
        PrintChanges();
    }

    void Menu()
    {
        // The prices are set before wiring, so the non-null array is left alone.
        Add<MenuManager>("MenuManager", m => m.vehiclePrice = new[] { 0, 500, 1000, 2000 });
        Add<splineMove>("Allcarspline");
        Add<Camtwo>("Camtwo", c => c.transitionSpeed = 2);
        for (int i = 0; i < 5; i++)
        {
            // These are the five objects that a "views" array field is wired to. For example,
            // views2 sits at x 236 with a y angle of 40.
            Obj("views" + i).transform.position = new Vector3(196 + 20 * i, 8, 40);
            Obj("views" + i).transform.eulerAngles = new Vector3(10, 20 * i, 0);
        }
        Hide("views0", "views1", "views2", "views3", "views4", "prevbtn", "NotEnough");
    }

    void Race()
    {
        Add<GameManager>("GameManager");
        foreach (var car in new[] { "Car1", "Car2", "Car3", "Car4" })
        {
            Add<RCCCarControllerV2>(car);
            Add<BoxCollider>(car).tag = "Player";
            Add<CarCollision>(car);
        }
        Add<CameraSwitch>("CameraSwitch");
        // The car fields are set here, so the wiring in Add, which only fills null fields, keeps
        // them.
        Add<ChangeControl>("ChangeControl", c => (c.RedCar, c.BlackCar, c.BlueCar, c.YellowCar) = (Obj("Car1"), Obj("Car2"), Obj("Car3"), Obj("Car4")));
        Add<Timer>("Timer");
        Add<LookAtCP>("Arrow");
        Add<LeftWheelRotation>("LeftWheel");
        Add<MyWheelrotate>("RightWheel");
        // Builds 60 checkpoints, matching the CP length in ArrayLengths, at x 0 to 590.
        for (int i = 0; i < 60; i++)
        {
            var cp = Obj("CP" + i);
            cp.tag = LastCheckpoints.Contains(i) ? "Compeletor" : "CP";
            cp.transform.position = new Vector3(10 * i, 0, 100);
            // Each stage's first checkpoint starts lit.
            bool lit = i == 0 || LastCheckpoints.Contains(i - 1);
            Add<BoxCollider>(cp.name).enabled = lit;
            Add<SpriteRenderer>(cp.name).enabled = lit;
            Add<CheckPointAnimate>(cp.name);
        }
        Add<BoxCollider>("Water").tag = "Water";
        Add<BoxCollider>("Terrain").tag = "Terrain";
        Add<AudioSource>("Ring");
        Add<BoxCollider>("Ring");
        // Links the Ring's own AudioSource, added two lines above.
        Add<PlayRingCollectSound>("Ring", p => p.Source = p.GetComponent<AudioSource>());
        Add<ShowGameObjects>("CompeletPanel");
        Hide("ratepenal", "Adsloading", "WheelSplash", "CompeletPanel", "GameComplete");
    }

    GameObject Obj(string name)
    {
        // A new GameObject adds itself to Engine.Objects.
        if (!named.TryGetValue(name, out var o)) named[name] = o = new GameObject(name);
        return o;
    }

    void Hide(params string[] names)
    {
        foreach (var name in names) Obj(name).SetActive(false);
    }

    /// <summary>
    /// set runs only when the component is newly added.
    /// </summary>
    T Add<T>(string name, Action<T> set = null) where T : Component =>
        (T)Add(name, typeof(T), c => set?.Invoke((T)c));

    /// <summary>Puts the component on the named object, unless it is there; a script's fields left
    /// unset are then wired to the objects that their names name.</summary>
    Component Add(string name, Type type, Action<Component> set = null)
    {
        var o = Obj(name);
        var c = o.GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType);
        // A component of this type, or of a subclass, that is already there is returned unchanged,
        // and set is not run on it.
        if (c != null) return c;
        // The component is added before its fields are wired, so a field that leads back to this
        // object and type finds it here and the recursion stops.
        c = o.AddComponent(type);
        set?.Invoke(c);
        // Types from other assemblies than the game's scripts get no wiring.
        if (type.Assembly != typeof(MenuManager).Assembly) return c;
        // Value-type fields are never null, so only reference fields are wired.
        foreach (var f in type.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(c) == null))
        {
            // A listed array field is filled from numbered objects: a CP field is filled with CP0
            // to CP59. An array field that is not listed stays null.
            if (f.FieldType.IsArray && ArrayLengths.TryGetValue(f.Name, out var length))
            {
                var items = Array.CreateInstance(f.FieldType.GetElementType(), length);
                for (int i = 0; i < length; i++) items.SetValue(Named(f.Name + i, f.FieldType.GetElementType()), i);
                f.SetValue(c, items);
            }
            else if (typeof(Object).IsAssignableFrom(f.FieldType)) f.SetValue(c, Named(f.Name, f.FieldType));
        }
        return c;
    }

    object Named(string name, Type type) =>
        type == typeof(GameObject) ? Obj(name) : type == typeof(Transform) ? Obj(name).transform : Add(name, type);
}
