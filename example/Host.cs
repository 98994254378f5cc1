// Console host: does the engine's part for the scripts of src/. It reads one command a line from
// standard input (see README), builds the objects a scene would hold and runs the player loop.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Public instance and static members, so Set can write and Show can print a static field
    /// through any component that declares it.
    /// </summary>
    const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
    /// <summary>
    /// Field types that Add fills in by name when they are left null.
    /// </summary>
    static readonly Type[] Wired = { typeof(GameObject), typeof(Transform), typeof(Text), typeof(Slider), typeof(AudioSource) };

    public static void Main()
    {
        // With the invariant culture, printed floats and vectors use a period whatever the
        // machine's locale, which matches the invariant parsing below.
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
        Engine.loaded = scene => Console.WriteLine($"scene: {scene.name} ({scene.buildIndex})");
        string line;
        // Reading stops at the end of input or once Application.Quit has set Engine.quit.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
            Exec(line);
    }

    public static void Exec(string line)
    {
        // Text after '#' is dropped and the rest is split on any whitespace, so "set Timer time
        // 75.42  # note" gives set, Timer, time, 75.42.
        var words = line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        var args = words.Skip(1).ToArray();
        // A missing argument, a bad number or an unknown name throws; the catch prints it as one
        // error line and the next command still runs.
        try
        {
            switch (words[0])
            {
                // Each word's position is its build index, which LoadScene by index and
                // Application.loadedLevel read.
                case "build": Engine.scenes = args; break;
                case "scene": SceneManager.LoadScene(args[0]); break;
                case "add": Add(args[0], args[1]); break;
                case "set": Set(Get(args[0]), args[1], args.Skip(2).ToArray()); break;
                case "active": Get(args[0]).SetActive(bool.Parse(args[1])); break;
                // An optional third word becomes a Collider on a new object named and tagged with
                // that word, so "send Hero OnTriggerEnter Enemy" passes a collider whose tag is
                // Enemy.
                case "send": Get(args[0]).SendMessage(args[1], args.Length > 2 ? Tagged(args[2]) : null); break;
                case "key": Engine.Press(Enum.Parse<KeyCode>(args[0])); break;
                case "axis": Engine.axes[args[0]] = float.Parse(args[1], CultureInfo.InvariantCulture); break;
                case "ad": Advertisement.result = Enum.Parse<ShowResult>(args[0]); break;
                // Seconds become whole 0.02 s frames, rounded: wait 1.6 runs 80 frames.
                case "wait": Engine.Run(float.Parse(args[0], CultureInfo.InvariantCulture)); break;
                case "show": Show(args); break;
                default: throw new ArgumentException("unknown command " + words[0]);
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("error: " + e.Message);
        }
    }

    /// <summary>
    /// Matches inactive objects too, unlike GameObject.Find, so commands can still reach hidden
    /// ones.
    /// </summary>
    static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

    static GameObject Get(string name) => Find(name) ?? throw new ArgumentException("no object " + name);

    /// <summary>
    /// The collider's object joins Engine.objects like any other object and stays there until the
    /// next scene load.
    /// </summary>
    static Collider Tagged(string tag) => new GameObject(tag) { tag = tag }.AddComponent<Collider>();

    /// <summary>Adds the component; each unset public field of a wired type gets the object named as the field.</summary>
    public static Component Add(string name, string typeName)
    {
        // Searches the game's assembly before the engine's and takes the first Component type with
        // that simple name.
        var type = typeof(Main_Menu).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes())
            .FirstOrDefault(t => t.Name == typeName && typeof(Component).IsAssignableFrom(t))
            ?? throw new ArgumentException("no type " + typeName);
        var component = (Find(name) ?? new GameObject(name)).AddComponent(type);
        // This runs after AddComponent, which on an active object has already called Awake and
        // OnEnable, so those methods still see the wired fields as null; any field that Awake set
        // to an object is kept.
        foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            if (field.GetValue(component) == null && Wired.Contains(field.FieldType))
                field.SetValue(component, Named(field.Name, field.FieldType));
        return component;
    }

    /// <summary>
    /// Finds the object by name or creates it, then returns the object itself, or its component of
    /// the given type, adding one when none is there: a Text field named timerLabel gets the Text
    /// of object timerLabel.
    /// </summary>
    static object Named(string name, Type type)
    {
        var o = Find(name) ?? new GameObject(name);
        return type == typeof(GameObject) ? o : o.GetComponent(type) ?? o.AddComponent(type);
    }

    static void Set(GameObject o, string member, string[] values)
    {
        // Components are tried in order, Transform first; on each one a field is tried before a
        // writable property, and the first match wins.
        foreach (var c in o.components)
        {
            if (c.GetType().GetField(member, Members) is FieldInfo f)
            {
                f.SetValue(c, Parse(f.FieldType, values));
                return;
            }
            if (c.GetType().GetProperty(member, Members) is PropertyInfo p && p.CanWrite)
            {
                p.SetValue(c, Parse(p.PropertyType, values));
                return;
            }
        }
        throw new ArgumentException("no member " + member);
    }

    static object Parse(Type type, string[] values)
    {
        // Arrays take one word per element, and each word is parsed on its own.
        if (type.IsArray)
        {
            var array = Array.CreateInstance(type.GetElementType(), values.Length);
            for (int i = 0; i < values.Length; i++)
                array.SetValue(Parse(type.GetElementType(), new[] { values[i] }), i);
            return array;
        }
        // Vector3 needs three words, as in "set Hero position 0 1 2".
        if (type == typeof(Vector3))
        {
            var v = values.Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
            return new Vector3(v[0], v[1], v[2]);
        }
        if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            return Named(values[0], type);
        // Enums parse by member name; other types go through Convert.ChangeType, so "true" sets a
        // bool and 75.42 sets a float.
        return type.IsEnum ? Enum.Parse(type, values[0]) : Convert.ChangeType(values[0], type, CultureInfo.InvariantCulture);
    }

    static void Show(string[] args)
    {
        Console.WriteLine($"scene {SceneManager.GetActiveScene().name}, timeScale {Time.timeScale}, volume {AudioListener.volume}, pause {AudioListener.pause}");
        Console.WriteLine("prefs: " + string.Join(", ", Engine.prefs.Select(p => $"{p.Key}={p.Value}")));
        // With no argument every object is listed, inactive ones included.
        foreach (var o in args.Length == 0 ? Engine.objects.ToArray() : new[] { Get(args[0]) })
        {
            Console.WriteLine($"{o.name}: active {o.activeSelf}, position {o.transform.position}, rotation {o.transform.eulerAngles}");
            foreach (var c in o.components.Where(c => !(c is Transform)))
            {
                // Only convertible values, vectors and dictionaries are printed, so object
                // references are left out; reading each property runs its getter.
                var values = c.GetType().GetFields(Members).Select(f => (f.Name, Value: f.GetValue(c)))
                    .Concat(c.GetType().GetProperties(Members).Select(p => (p.Name, Value: p.GetValue(c))))
                    .Where(m => m.Value is IConvertible || m.Value is Vector3 || m.Value is IDictionary)
                    .Select(m => $"{m.Name}={Format(m.Value)}");
                Console.WriteLine($"  {c.GetType().Name}: {string.Join(", ", values)}");
            }
        }
    }

    /// <summary>
    /// Dictionaries print as {key=value, ...}; Animator.floats, for example, prints as {Walk=1}.
    /// </summary>
    static string Format(object value) =>
        value is IDictionary d ? "{" + string.Join(", ", d.Keys.Cast<object>().Select(k => $"{k}={d[k]}")) + "}" : value.ToString();
}
