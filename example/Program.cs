// The start: does the host's part of the engine for the game's scripts. It registers the scenes
// (Scenes.cs), loads "Splash" and plays the player's commands from standard input, one a line.
// The first argument is the PlayerPrefs file.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        // Both the current thread and threads created later use the invariant culture, so "wait
        // 1.5" and "drive 10 0.5" parse with a dot as the decimal mark, and floats print the same
        // way whatever the machine's locale.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Prefs are loaded before any scene is built, so scene code that reads PlayerPrefs sees
        // the saved values. Without an argument the file is playerprefs.txt in the working
        // directory, and a missing file starts empty.
        PlayerPrefs.Open(args.Length > 0 ? args[0] : "playerprefs.txt");
        Application.productName = "Stunt Car Driving";
        Application.identifier = "com.example.stuntcar";
        // Register builds the three car prefabs and names each scene builder, so it has to run
        // before the first LoadScene names "Splash".
        Scenes.Register();
        SceneManager.LoadScene("Splash");
        // One frame runs before the first command is read, so the first command meets a built
        // scene.
        Engine.Step();
        string line;
        // The loop ends at end of input or once Engine.quit is set, either by the "quit" command
        // or by Application.Quit from game code.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            // Runs of spaces count as one separator, so "click   BT_Play" gives two words. A blank
            // line gives no words and is skipped, like a line starting with #.
            string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0 || w[0].StartsWith("#"))
                continue;
            // The trimmed command is echoed first, so everything it prints follows it in the
            // transcript.
            Console.WriteLine("> " + line.Trim());
            try
            {
                Play(w);
            }
            catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
            {
                // These three cover a missing word (IndexOutOfRange), a bad number (Format) and an
                // unknown key name (Argument from Enum.Parse). Any other exception leaves Main
                // before the prefs are saved.
                Console.WriteLine("can't read that command; see README.md");
            }
        }
        // Prefs are written whether the loop ended by quitting or at end of input.
        PlayerPrefs.Save();
        if (Engine.quit)
            Console.WriteLine("the game ends");
    }

    static void Play(string[] w)
    {
        switch (w[0])
        {
            case "click": Click(w[1]); break;
            case "wait":
                // The frame count is seconds divided by FrameTime, rounded to even on a tie; with
                // a FrameTime of 0.02, "wait 1" runs 50 frames. Zero or negative seconds run none,
                // and a frame that sets quit stops the rest.
                for (int i = 0; i < Math.Round(float.Parse(w[1]) / Engine.FrameTime) && !Engine.quit; i++)
                    Engine.Step();
                break;
            case "enter": Touch(w[1], w[2], true); break;
            case "hit": Touch(w[1], w[2], false); break;
            case "drive": Drive(float.Parse(w[1]), float.Parse(w[2])); break;
            case "key":
                // Enum.Parse accepts a name such as Escape; the key is marked for the next frame
                // and exactly one frame runs.
                Input.Press(Enum.Parse<KeyCode>(w[1]));
                Engine.Step();
                break;
            case "show":
                // The remaining words are joined back with single spaces, so a name with a space
                // such as "Main Camera" can be shown.
                if (w.Length > 1)
                    Show(string.Join(" ", w.Skip(1)));
                else
                    Show();
                break;
            case "prefs":
                // PlayerPrefs.All comes from a SortedDictionary with an ordinal comparer, so keys
                // print in ordinal order.
                foreach (var p in PlayerPrefs.All)
                    Console.WriteLine(p.Key + " = " + Format(p.Value));
                break;
            case "quit": Engine.quit = true; break;
            // An unknown command prints a notice and runs no frame.
            default: Console.WriteLine("unknown command " + w[0]); break;
        }
    }

    static void Click(string name)
    {
        // Several buttons can share a name (the scenes make two Controll_Click and three
        // BT_Restart), so every match is collected in scene order.
        var buttons = Engine.Scene().Where(g => g.name == name).Select(g => g.GetComponent<Button>()).Where(b => b != null).ToList();
        if (buttons.Count == 0)
        {
            Console.WriteLine("there is no button " + name);
            return;
        }
        // Press returns null on success and a reason on refusal. The loop stops at the first
        // button that accepts, so a reason is left only if every match refused, and then it is the
        // last one's.
        string refused = null;
        foreach (Button b in buttons)
            if ((refused = b.Press()) == null)
                break;
        if (refused != null)
            Console.WriteLine(name + " can't be pressed: " + refused);
        // A frame runs even when every button refused.
        Engine.Step();
    }

    // A collider tagged TAG (the player's car's part where there is one) enters OBJECT's trigger
    // or hits it.
    static void Touch(string name, string tag, bool trigger)
    {
        GameObject target = GameObject.Find(name);
        if (!target)
        {
            Console.WriteLine("there is no " + name + " in the scene");
            return;
        }
        GameObject other = Engine.Scene().FirstOrDefault(g => g.tag == tag && g.activeInHierarchy && g.GetComponent<Collider>() != null);
        if (other == null)
        {
            // With no tagged collider in the scene, a new object with that tag and a Collider is
            // made for the message and then handed to Destroy.
            other = new GameObject(tag) { tag = tag };
            other.AddComponent<Collider>();
            UnityEngine.Object.Destroy(other);
        }
        // Matches the receivers' signatures: OnTriggerEnter takes the Collider and
        // OnCollisionEnter takes a Collision wrapping the object.
        target.SendMessage(trigger ? "OnTriggerEnter" : "OnCollisionEnter", trigger ? other.GetComponent<Collider>() : new Collision(other));
        Engine.Step();
    }

    static void Drive(float speed, float steer)
    {
        // Only cars with canControl set take the input; their speed and steerInput are set
        // directly.
        foreach (RCC_CarControllerV3 car in UnityEngine.Object.FindObjectsOfType<RCC_CarControllerV3>().Where(c => c.canControl))
        {
            car.speed = speed;
            car.steerInput = steer;
        }
        Engine.Step();
    }

    // The scene, the enabled canvases with their texts and fill bars, and the buttons that can't
    // be pressed.
    static void Show()
    {
        Console.WriteLine("scene " + SceneManager.current + (RenderSettings.skybox ? ", sky " + RenderSettings.skybox.name : ""));
        // Only enabled canvases are listed, and the scenes build most canvases disabled.
        foreach (Canvas canvas in UnityEngine.Object.FindObjectsOfType<Canvas>().Where(c => c.enabled))
        {
            Console.WriteLine("canvas " + canvas.name);
            ShowTexts(canvas.transform);
        }
        // Each button's Refusal is asked, and only buttons that give a reason are listed.
        var refused = Engine.Scene().Select(g => g.GetComponent<Button>()).Where(b => b != null)
            .Select(b => (b.name, why: b.Refusal())).Where(r => r.why != null).Select(r => r.name + " (" + r.why + ")").ToList();
        if (refused.Count > 0)
            Console.WriteLine("can't be pressed: " + string.Join(", ", refused));
    }

    static void ShowTexts(Transform t)
    {
        // Depth-first over active children; an inactive child is skipped with its whole subtree.
        foreach (Transform child in Enumerable.Range(0, t.childCount).Select(t.GetChild).Where(c => c.gameObject.activeInHierarchy))
        {
            if (child.GetComponent<Text>() is Text text)
                Console.WriteLine("  " + child.name + ": " + text.text);
            if (child.GetComponent<Image>() is Image image)
                Console.WriteLine("  " + child.name + ": filled " + Format(image.fillAmount));
            ShowTexts(child);
        }
    }

    // That object: active or not, position, angles, scale, and its components' public fields.
    static void Show(string name)
    {
        // OrderBy puts false before true and is stable, so an active object wins over an inactive
        // one of the same name, and ties keep scene order.
        GameObject g = Engine.Scene().Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();
        if (g == null)
        {
            Console.WriteLine("there is no " + name + " in the scene");
            return;
        }
        Transform t = g.transform;
        Console.WriteLine(name + (g.activeInHierarchy ? " active" : " inactive") + ", tag " + g.tag + ", at " + t.position + ", angles " + t.eulerAngles + ", scale " + t.localScale);
        foreach (Component c in g.GetComponents<Component>())
        {
            // Public fields (instance and static) and public instance properties are read, minus
            // those declared on Object, Component or Transform.
            var members = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Cast<MemberInfo>()
                .Concat(c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                .Where(m => m.DeclaringType != typeof(UnityEngine.Object) && m.DeclaringType != typeof(Component) && m.DeclaringType != typeof(Transform));
            var values = members.Select(m => m.Name + " " + Format(m is FieldInfo f ? f.GetValue(c) : ((PropertyInfo)m).GetValue(c))).ToList();
            // The Transform's values are already on the header line, so its component line is left
            // out.
            if (c.GetType() != typeof(Transform))
                Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", values));
        }
    }

    static string Format(object value)
    {
        // Uses the Unity bool conversion, so a null or destroyed object prints "none" and any
        // other prints its name.
        if (value is UnityEngine.Object o)
            return o ? o.name : "none";
        // At most two decimals are kept: 2f prints "2" and 0.333f prints "0.33".
        if (value is float f)
            return f.ToString("0.##");
        // Collections print their items recursively, for example a Material array as "[Color_1,
        // Color_2]". Strings are excluded because they are sequences of chars.
        if (value is IEnumerable list && !(value is string))
            return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
        return value == null ? "none" : value.ToString();
    }
}
