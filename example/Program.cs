/*
 * The start: it plays the engine's part. It registers the game's three scenes, built in code the
 * plainest way that lets every job run, boots the first one and then reads commands from standard
 * input, one a line (README.md lists them).
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using SWS;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // Boot finishes before the first input line is read, so the first command already meets a
        // started main scene.
        Boot();
        string line;
        // Reading stops when standard input ends, because ReadLine then returns null.
        while ((line = Console.ReadLine()) != null)
            Do(line);
    }

    /// <summary>
    /// Registers the scenes, loads boot and runs the two frames in which its AdManager loads main
    /// and main starts.
    /// </summary>
    public static void Boot()
    {
        // The names must match what the scripts pass to the scene-loading calls, or Engine.Request
        // writes an error line and the scene stays.
        Engine.Register("boot", BootScene);
        Engine.Register("main", MainScene);
        Engine.Register("gameplay", GameplayScene);
        // Load builds boot at once, and Engine.Say is muted while a scene builds, so the wiring
        // below prints no shown or hidden lines.
        Engine.Load("boot");
        // Run rounds 0.1 / 0.05 to two Steps: a scene requested during the first Step switches at
        // that Step's end, and the second Step wakes and starts it.
        Engine.Run(2 * Engine.frame);
    }

    public static void Do(string line)
    {
        line = line.Trim();
        // The line is trimmed first, so an indented # still marks a comment line, and a blank line
        // never reaches words[0].
        if (line.Length == 0 || line.StartsWith("#"))
            return;
        // The command is echoed before it runs, so any output or error line follows the command
        // that caused it.
        Console.WriteLine("> " + line);
        // RemoveEmptyEntries makes a run of spaces count as one separator.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words[0])
            {
                case "wait":
                    // For example, "wait 1" runs Math.Round(1 / 0.05) = 20 Steps, while "wait
                    // 0.01" rounds to no Steps at all.
                    Engine.Run(Number(words, 1));
                    break;
                case "click":
                    // The coordinates are screen pixels on the 800 x 600 screen that
                    // Camera.ScreenPointToRay assumes, and the press lasts one Step.
                    Engine.Click(Number(words, 1), Number(words, 2));
                    break;
                case "show":
                    // The name is taken from the rest of the line rather than from words[1], so
                    // names with spaces such as "bus body" work.
                    string name = line.Substring(4).Trim();
                    GameObject shown = Engine.Objects.FirstOrDefault(o => o.name == name);
                    // When several objects share a name, only the earliest one still in the object
                    // list is shown.
                    Console.WriteLine(Engine.Describe(shown ?? throw new ArgumentException("no object named " + name)));
                    break;
                case "enter":
                    Enter(Word(words, 1), Word(words, 2));
                    break;
                case "tap":
                    Tap(Word(words, 1));
                    break;
                default:
                    // Any other first word is read as Type.Method.
                    Call(words);
                    break;
            }
        }
        catch (Exception e)
        {
            // Reflection wraps a script's exception in TargetInvocationException, so the inner
            // message is printed. The loop then goes on with the next line.
            Console.WriteLine("error: " + (e.InnerException ?? e).Message);
        }
    }

    /// <summary>
    /// The player taps the button wired to that handler, or the event fires.
    /// </summary>
    static void Call(string[] words)
    {
        // LastIndexOf splits at the last dot, so a namespace stays with the type:
        // "SWS.splineMove.M 1" gives type "SWS.splineMove", method "M" and one argument.
        int dot = words[0].LastIndexOf('.');
        if (dot < 0)
            throw new ArgumentException("unknown command " + words[0]);
        Component target = Live(words[0].Substring(0, dot));
        string method = words[0].Substring(dot + 1);
        // A method name ending in Callback, in any letter case, is refused as a command.
        if (method.EndsWith("Callback", StringComparison.OrdinalIgnoreCase))
            throw new ArgumentException(method + " comes only from the Android side");
        // Only public methods are searched, matched by name and argument count. Among overloads
        // with the same count, the first one GetMethods returns wins.
        MethodInfo m = target.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == words.Length - 1)
            ?? throw new ArgumentException("no " + words[0] + " taking " + (words.Length - 1) + " argument(s)");
        // Each word is converted to its parameter's type under the invariant culture, so "0.5"
        // parses the same in any locale. A word that does not convert throws, and Do prints the
        // error.
        m.Invoke(target, m.GetParameters().Select((p, i) => Convert.ChangeType(words[i + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
    }

    static void Tap(string target)
    {
        int dot = target.LastIndexOf('.');
        // Without a dot, dot is -1 and Math.Max gives an empty type name, so the command ends in
        // an error.
        Component owner = Live(target.Substring(0, Math.Max(dot, 0)));
        // Non-public fields are searched as well, because the editor also wires private
        // [SerializeField] fields.
        FieldInfo field = owner.GetType().GetField(target.Substring(dot + 1), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            ?? throw new ArgumentException("no field " + target);
        switch (field.GetValue(owner))
        {
            // A button that is not interactable falls through to the error below rather than doing
            // nothing. A toggle flips whatever state it is in.
            case Button button when button.interactable:
                button.onClick.Invoke();
                break;
            case Toggle toggle:
                toggle.isOn = !toggle.isOn;
                break;
            default:
                throw new ArgumentException(target + " is no button or toggle that can be tapped");
        }
    }

    /// <summary>
    /// The object carrying the type meets a collider with that tag: an active object with that tag,
    /// else a new bare one.
    /// </summary>
    static void Enter(string typeName, string tag)
    {
        Component target = Live(typeName);
        // FindGameObjectsWithTag skips inactive objects, so a hidden tagged object is passed over.
        // The new trigger made in its place stays in the scene.
        GameObject other = GameObject.FindGameObjectsWithTag(tag).FirstOrDefault() ?? Trigger(tag);
        // SendMessage reaches every component on the target's object that has an OnTriggerEnter.
        // The collider is null if the found object has none.
        target.gameObject.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
    }

    static Component Live(string typeName)
    {
        // The lookup is by full name in the assembly that holds Levels, so a type in a namespace
        // needs its namespace in the command.
        Type type = typeof(Levels).Assembly.GetType(typeName) ?? throw new ArgumentException("no type named " + typeName);
        // Find returns the first matching component in object-list order, subclasses included,
        // whether or not its object is active.
        return Engine.Find(type) ?? throw new ArgumentException("no live " + typeName);
    }

    static string Word(string[] words, int index)
    {
        return index < words.Length ? words[index] : throw new ArgumentException("missing argument to " + words[0]);
    }

    static float Number(string[] words, int index)
    {
        // The invariant culture makes the decimal separator always a dot.
        return float.Parse(Word(words, index), CultureInfo.InvariantCulture);
    }

    static void BootScene()
    {
        Place<AdManager>();
        Place<LgManage>();
    }

    static void MainScene()
    {
        Place<Levels>("menuBtns load");
        Place<IsChina>();
        // All 20 level buttons start not interactable, so Tap refuses each one until a script
        // makes it interactable.
        foreach (Button level in Place<UIManager>("", ("levelButtons", 20), ("lckedImage", 20)).levelButtons)
            level.interactable = false;
        Place<Levelscity>("Levelpanel load");
        // "vehicles" is in the off list, so all five vehicles start hidden and only vehicles[0] is
        // then shown.
        Place<RotateBus>("notEnoughPane notEnoughPane1 vehicles", ("vehicles", 5), ("coinsImages", 5)).vehicles[0].SetActive(true);
        IimoColor paint = Place<IimoColor>("", ("material", 5));
        string[] colours = { "red", "blue", "yellow", "white", "black" };
        // These colour names replace the wired names such as "IimoColor.material[0]".
        for (int i = 0; i < colours.Length; i++)
            paint.material[i].name = colours[i];
        foreach (string part in new[] { "body", "body2", "body3" })
            new GameObject("bus " + part) { tag = part }.AddComponent<MeshRenderer>();
        Place<TestDown>();
        Place<moreGame>();
        Place<AdGameManage>();
        Place<UIVideo>();
        Place<LoadBar>("hm");
        Place<Loadrotater>();
        Place<cemerarotation>();
    }

    static void GameplayScene()
    {
        // The twenty level objects start hidden because "levels" is in the off list.
        levelmanger level = Place<levelmanger>("levels car1 car2 car3 car4 car5 rcccam control carwash", ("levels", 20), ("playerposition", 20));
        for (int i = 0; i < level.playerposition.Length; i++)
        {
            // For example, start point 3 sits at (300, 0, 150) and faces 45 degrees about y.
            level.playerposition[i].transform.position = new Vector3(100 * i, 0, 50 * i);
            level.playerposition[i].transform.eulerAngles = new Vector3(0, 15 * i, 0);
        }
        // Wire gave these fields bare objects, so each car gets its controller added here.
        Drive(level.player, level.player2, level.player3, level.player4, level.player5);
        Controlmanager menu = Place<Controlmanager>("Pausepane loding");
        Drive(menu.player1, menu.player2, menu.player3);

        GameObject bus = new GameObject("bus") { tag = "bus" };
        // Endpoint goes straight onto an object named and tagged "bus" rather than through Place,
        // which would name the object after the type and leave it untagged.
        Endpoint end = Wire(bus.AddComponent<Endpoint>(), "levelcomplete levelfail Anim1 Anim2 Anim3 Anim4 "
            + "animenable1 animenable2 animenable3 animenable4 camrotation1 camrotation2 camrotation3 backcam endcam");
        Drive(bus);
        bus.AddComponent<Rigidbody>();
        bus.AddComponent<BoxCollider>();
        // Wire made these fields bare GameObjects, so each is given an Animator here.
        foreach (GameObject part in new[] { end.busanim1, end.busanim2, end.busanim3 })
            part.AddComponent<Animator>();
        foreach (Animator walker in new[] { end.anim1, end.anim2, end.anim3, end.anim4 })
        {
            // Both path movers are added switched off.
            walker.gameObject.AddComponent<splineMove>().enabled = false;
            walker.gameObject.AddComponent<SplineMove2>().enabled = false;
        }
        foreach (string tag in new[] { "pick", "park", "pickp", "pickall", "car" })
            Trigger(tag);
        Wire(Trigger("drop").AddComponent<Standingpasenger>(), "s1 s2").enabled = false;
        Wire(Trigger("dropp").AddComponent<Standingpasenger>(), "s1 s2").enabled = false;
        Wire(Trigger("dropall").AddComponent<Standingpassengerall>(), "s1 s2 s3 s4").enabled = false;

        Animenable door = Place<Animenable>("p1 p2 p3 p4 p5 p6 p7 p8 p11 p22 p44 p444 p55 p66 outcam outcam2");
        foreach (GameObject cam in new[] { door.upercam, door.upercam2 })
        {
            cam.AddComponent<RCCCarCamera>().enabled = false;
            cam.AddComponent<camrotate2>().enabled = false;
        }
        door.door1.enabled = false;
        Place<animenable2>("p3 p4 frontcam endcam");
        Place<Waypointend>("sitperson1 sitperson2");
        Controlchange1 wheel = Place<Controlchange1>();
        Drive(wheel.red, wheel.blue, wheel.white);
        Place<changecam>("rcc2");
        // Camera.main looks for an active object tagged MainCamera with an enabled camera. This
        // camera sits at the origin looking along +z.
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        Steermove steer = Place<Steermove>();
        // Worked case: a click at the screen centre (400, 300) casts straight along +z from the
        // camera and hits this unit box, which spans z 9.5 to 10.5.
        steer.transform.position = new Vector3(0, 0, 10);
        steer.gameObject.AddComponent<BoxCollider>();
        Place<camrotate2>();
        Place<Cubeon>("cube1");
        Place<Cubeobjon>("cube1");
        Place<dooropen>().door.AddComponent<Animator>();
        Place<enable>("obj");
        Place<gamescript>("ggame ggame2");
        Place<PlayIsChina>();
        Place<Needlepress>();
        Place<particle>();
        Place<Particlon>();
        Place<LookPumpPositin>();
        Place<pickupable>();
        Place<Dragable>();
    }

    static void Drive(params GameObject[] cars)
    {
        foreach (GameObject car in cars)
            car.AddComponent<RCCCarControllerV2>();
    }

    /// <summary>
    /// A bare object with that tag and a box collider.
    /// </summary>
    static GameObject Trigger(string tag)
    {
        // The object's name equals its tag, so "show" can find it by the tag.
        GameObject trigger = new GameObject(tag) { tag = tag };
        trigger.AddComponent<BoxCollider>();
        return trigger;
    }

    static T Place<T>(string off = "", params (string field, int size)[] arrays) where T : Component
    {
        // The new object is named after the script type, then Wire fills the script's fields.
        return Wire(new GameObject(typeof(T).Name).AddComponent<T>(), off, arrays);
    }

    /// <summary>
    /// Wires the fields as the editor does: each public or [SerializeField] field of a GameObject,
    /// component or Material type gets a new object of its own, named "Type.field" ("Type.field[i]"
    /// in the arrays given a size; other arrays stay as they are). The new objects start switched
    /// on, but for the fields named in off.
    /// </summary>
    static T Wire<T>(T script, string off = "", params (string field, int size)[] arrays) where T : Component
    {
        // An empty off splits into one empty entry, which matches no field name, so nothing starts
        // hidden.
        string[] hidden = off.Split(' ');
        foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            // Private fields without [SerializeField] are skipped, as the editor skips them.
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField)))
                continue;
            string name = typeof(T).Name + "." + f.Name;
            // The off flag applies to the field's own object and to every item of an array field.
            bool on = !hidden.Contains(f.Name);
            if (!f.FieldType.IsArray)
            {
                object made = Make(f.FieldType, name, on);
                // Make gives null for types that are neither objects nor materials, such as
                // numbers or strings, so those fields keep their initial values.
                if (made != null)
                    f.SetValue(script, made);
                continue;
            }
            // A field missing from the arrays list gives the default tuple, whose size is 0, so
            // that array field is left as it is.
            int size = arrays.FirstOrDefault(a => a.field == f.Name).size;
            if (size == 0)
                continue;
            Array items = Array.CreateInstance(f.FieldType.GetElementType(), size);
            for (int i = 0; i < size; i++)
                items.SetValue(Make(f.FieldType.GetElementType(), name + "[" + i + "]", on), i);
            f.SetValue(script, items);
        }
        return script;
    }

    static object Make(Type type, string name, bool on)
    {
        // A material gets no object of its own and only carries the name.
        if (type == typeof(Material))
            return new Material { name = name };
        if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
            return null;
        GameObject made = new GameObject(name);
        made.SetActive(on);
        // For a component type, the field holds the added component, whose object carries the same
        // name.
        return type == typeof(GameObject) ? made : made.AddComponent(type);
    }
}
