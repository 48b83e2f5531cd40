// Plays the Unity engine's part and no more: builds the main scene as its scene file would, sends
// the Unity messages, prints the screen and turns lines of standard input into taps.
// Usage: dotnet run --project example -- NAME LAT LON
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using EnhancedUI.EnhancedScroller;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// DeclaredOnly makes each GetFields or GetMethods call return one type's own members, which is
    /// why Fields and Send walk BaseType themselves.
    /// </summary>
    private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

    public static int Main(string[] args)
    {
        // Invariant culture parses "-33.87" the same on any machine. A wrong argument count or a
        // bad number exits with code 2 before any scene exists.
        if (args.Length != 3
            || !float.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
            || !float.TryParse(args[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var lon))
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- NAME LAT LON");
            return 2;
        }
        var scene = BuildScene(args[0], lat, lon);
        // Load must follow BuildScene, because AreaManager's Awake copies the default area into
        // Current before Main's Start fetches the forecast.
        Load(scene);

        // Single throws unless exactly one component of the type is present; BuildScene adds one
        // of each.
        var period = scene.OfType<PeriodManager>().Single();
        var granularity = scene.OfType<GranularityManager>().Single();
        Console.WriteLine(Show(Get(Daily.Instance, "AreaName")));
        PrintToggle("period", period);
        PrintToggle("granularity", granularity);
        // Get reads private fields by name, so a renamed field makes First throw an
        // InvalidOperationException here.
        var scroller = (EnhancedScroller)Get(Get(Daily.Instance, "DailyScrollerController"), "myScroller");
        foreach (var cell in scroller.CellViews)
        {
            Console.WriteLine();
            // Fields that Show does not know print as "name: " with nothing after it.
            foreach (var field in Fields(cell.GetType()).Where(f => f.IsDefined(typeof(SerializeField))))
            {
                Console.WriteLine(field.Name + ": " + Show(field.GetValue(cell)));
            }
        }

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var tap = line.Trim();
            // Only the exact trimmed words match. The cast gives both branches the common
            // ToggleManager type, and any other line prints the list of taps.
            var toggle = tap == "period" ? period : tap == "granularity" ? (ToggleManager)granularity : null;
            if (toggle == null)
            {
                Console.WriteLine("taps: period, granularity");
                continue;
            }
            ((Button)Get(toggle, "Button")).onClick.Invoke();
            PrintToggle(tap, toggle);
        }
        return 0;
    }

    /// <summary>
    /// The main scene: every serialized field that holds an object gets a fresh one, as the scene
    /// file would give it, and the default area is the one asked for.
    /// </summary>
    public static List<MonoBehaviour> BuildScene(string name, float lat, float lon)
    {
        var areaManager = new AreaManager();
        Set(areaManager, "DefaultArea", new AreaManager.Area { name = name, lat = lat, lon = lon });
        var scene = new List<MonoBehaviour> { new WeatherInfo(), areaManager, new Daily(), new PeriodManager(), new GranularityManager(), new Main() };
        scene.ForEach(Fill);
        return scene;
    }

    /// <summary>Awake, then the methods to run after the scene has loaded, then Start.</summary>
    public static void Load(List<MonoBehaviour> scene)
    {
        Send(scene, "Awake");
        // Only attributed methods with AfterSceneLoad are run, and they are called with no target,
        // as static methods; BeforeSceneLoad ones are never run.
        var afterSceneLoad = typeof(Main).Assembly.GetTypes().SelectMany(t => t.GetMethods(Members))
            .Where(m => m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>()?.loadType == RuntimeInitializeLoadType.AfterSceneLoad);
        foreach (var method in afterSceneLoad)
        {
            Call(method, null);
        }
        Send(scene, "Start");
    }

    /// <summary>Calls the message on each component that has it; a failure is logged and the rest go on.</summary>
    public static void Send(IEnumerable<MonoBehaviour> components, string message)
    {
        foreach (var component in components)
        {
            // The search stops below MonoBehaviour, and the break runs only the most derived
            // declaration. If a subclass and its base both declare Awake, only the subclass's
            // runs. EmptyTypes keeps only the parameterless overload.
            for (var type = component.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                var method = type.GetMethod(message, Members, Type.EmptyTypes);
                if (method != null)
                {
                    Call(method, component);
                    break;
                }
            }
        }
    }

    public static object Get(object target, string field)
    {
        return Fields(target.GetType()).First(f => f.Name == field).GetValue(target);
    }

    private static void Set(object target, string field, object value)
    {
        Fields(target.GetType()).First(f => f.Name == field).SetValue(target, value);
    }

    private static IEnumerable<FieldInfo> Fields(Type type)
    {
        for (; type != null; type = type.BaseType)
        {
            foreach (var field in type.GetFields(Members & ~BindingFlags.Static))
            {
                yield return field;
            }
        }
    }

    private static void Fill(object target)
    {
        // Only null fields of a UnityEngine.Object type or of UnityEvent are filled, each with a
        // parameterless instance. The recursion then fills that instance's own fields. A field
        // already set, or of another type such as Area, is left as it is.
        foreach (var field in Fields(target.GetType()).Where(f => f.IsPublic || f.IsDefined(typeof(SerializeField))))
        {
            if (field.GetValue(target) == null && (field.FieldType.IsSubclassOf(typeof(UnityEngine.Object)) || field.FieldType == typeof(UnityEvent)))
            {
                var value = Activator.CreateInstance(field.FieldType);
                field.SetValue(target, value);
                Fill(value);
            }
        }
    }

    private static void Call(MethodInfo method, object target)
    {
        try
        {
            method.Invoke(target, null);
        }
        catch (TargetInvocationException e)
        {
            // Only exceptions thrown by the invoked method arrive wrapped here. Their inner
            // exception goes to standard error, and the caller's loop goes on to the next one.
            Debug.LogError(e.InnerException);
        }
    }

    private static void PrintToggle(string name, ToggleManager toggle)
    {
        Console.WriteLine(name + ": " + Show(Get(toggle, "Text")) + " [" + Show(Get(toggle, "Image")) + "]");
    }

    /// <summary>What a part of the screen shows.</summary>
    public static string Show(object part)
    {
        switch (part)
        {
            case Text text:
                return text.text;
            case TextMeshProUGUI text:
                return text.text;
            case Image image:
                // A sprite shows by its name. Without one the colour shows instead, e.g.
                // "RGBA(1.000, 1.000, 1.000, 1.000)" for the default white.
                return image.sprite ? image.sprite.name : image.color.ToString();
            case Transform transform:
                // A Transform shows its z rotation, e.g. 90 prints as "90°".
                return transform.eulerAngles.z.ToString(CultureInfo.InvariantCulture) + "°";
            case Ticker ticker:
                return Show(Get(ticker, "Text"));
            default:
                return null;
        }
    }
}
