// Stand-in for the Unity engine's UnityEngine namespace: only the members the scripts call, so that
// they build and run outside the engine. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>True for a live object; nothing is destroyed here, so that is any non-null one.</summary>
        public static implicit operator bool(Object value)
        {
            return !ReferenceEquals(value, null);
        }

        /// <summary>
        /// Copies the original, then gives the copy its own instance of each Component it holds,
        /// as a prefab's children are copied with it. Other objects, such as Sprites, stay shared.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            var copy = (T)((Object)original).MemberwiseClone();
            for (var type = copy.GetType(); type != null; type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.GetValue(copy) is Component component)
                    {
                        field.SetValue(copy, Instantiate(component));
                    }
                }
            }
            return copy;
        }
    }

    public class Component : Object
    {
    }

    public class Transform : Component
    {
        public Vector3 eulerAngles { get; set; }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>Runs the routine to its end at once, stepping into each routine it yields.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
                if (routine.Current is IEnumerator inner)
                {
                    StartCoroutine(inner);
                }
            }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    public class Sprite : Object
    {
    }

    /// <summary>Every operation is complete when it is handed back.</summary>
    public class AsyncOperation
    {
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public Color(float r, float g, float b) : this(r, g, b, 1f)
        {
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public struct Vector2
    {
        public float x, y;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public static class Mathf
    {
        /// <summary>Halves go to the even integer.</summary>
        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }

        public static float Round(float f)
        {
            return (float)Math.Round(f);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Out.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    /// <summary>Keeps the values in PlayerPrefs.json in the working directory.</summary>
    public static class PlayerPrefs
    {
        private const string FileName = "PlayerPrefs.json";

        private class Store
        {
            public Dictionary<string, int> ints = new Dictionary<string, int>();
            public Dictionary<string, string> strings = new Dictionary<string, string>();
        }

        private static Store store;

        private static Store Values
        {
            get
            {
                if (store == null)
                {
                    store = File.Exists(FileName) ? JsonConvert.DeserializeObject<Store>(File.ReadAllText(FileName)) : new Store();
                }
                return store;
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.ints.TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values.ints[key] = value;
            File.WriteAllText(FileName, JsonConvert.SerializeObject(store));
        }

        public static string GetString(string key, string defaultValue)
        {
            return Values.strings.TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values.strings[key] = value;
            File.WriteAllText(FileName, JsonConvert.SerializeObject(store));
        }
    }

    public static class JsonUtility
    {
        /// <summary>Fields the text lacks keep their initial values; text that is not JSON throws.</summary>
        public static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }

    public enum SystemLanguage
    {
        Belarusian, Bulgarian, Catalan, Chinese, ChineseSimplified, ChineseTraditional, Czech, Danish,
        Dutch, English, Estonian, Finnish, French, German, Greek, Hungarian, Icelandic, Indonesian,
        Italian, Japanese, Korean, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
        Slovak, Slovenian, Spanish, Swedish, Turkish, Ukrainian, Unknown
    }

    public static class Application
    {
        /// <summary>The language of the current UI culture, by its neutral culture's English name.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                var culture = CultureInfo.CurrentUICulture;
                while (!culture.IsNeutralCulture && !culture.Parent.Equals(CultureInfo.InvariantCulture))
                {
                    culture = culture.Parent;
                }
                var name = new string(culture.EnglishName.Where(char.IsLetter).ToArray());
                return Enum.TryParse(name, out SystemLanguage language) ? language : SystemLanguage.Unknown;
            }
        }
    }

    public enum RuntimeInitializeLoadType
    {
        AfterSceneLoad,
        BeforeSceneLoad
    }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
        public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType loadType)
        {
            this.loadType = loadType;
        }

        public RuntimeInitializeLoadType loadType { get; }
    }
}
