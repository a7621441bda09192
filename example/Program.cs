// The host: plays the Unity player's part. Builds the named scene's objects, runs the frames,
// reads one event a line from standard input and prints the log and every text that changes.
//   key <KeyCode> | click <text a button shows, or its object path> | pad <player> <button> | pad <player> <axis> <value> | wait <seconds>
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    [AttributeUsage(AttributeTargets.Class)]
    public class SceneAttribute : Attribute
    {
        public readonly string Name;
        public SceneAttribute(string name) { Name = name; }
    }

    public static class Host
    {
        public const float FrameTime = 1f / 60f;
        public static string[] Args = new string[0];
        private static readonly Dictionary<string, string> shown = new Dictionary<string, string>();

        /// The scenes this example holds: classes marked [Scene] with a static Build().
        public static Dictionary<string, MethodInfo> Scenes()
        {
            return typeof(Host).Assembly.GetTypes().Where(t => t.GetCustomAttribute<SceneAttribute>() != null)
                .ToDictionary(t => t.GetCustomAttribute<SceneAttribute>().Name, t => t.GetMethod("Build"));
        }

        /// Loads a scene as the player would: its objects, then the objects every scene holds.
        public static void Load(string name)
        {
            Scenes().TryGetValue(name, out MethodInfo build);
            Engine.LoadScene(name, () =>
            {
                if (build == null) Debug.Log("Scene " + name + " is not part of this example");
                else build.Invoke(null, null);
                Common.Add();
            });
        }

        /// Applies one event line; false when the line is not understood.
        public static bool Apply(string line)
        {
            string[] w = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return true;
            string arg = w.Length > 1 ? w[1].Trim() : "";
            switch (w[0])
            {
                case "key":
                    if (!Enum.TryParse(arg, out KeyCode k)) return false;
                    Input.SetKey(k, true); Engine.Frame(FrameTime);
                    Input.SetKey(k, false); Engine.Frame(FrameTime);
                    return true;
                case "click":
                    if (!Engine.Click(arg)) Debug.Log("Nothing to click: " + arg);
                    Engine.Frame(FrameTime);
                    return true;
                case "pad":
                    return Common.Pad(arg.Split(' '));
                case "wait":
                    if (!float.TryParse(arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float s)) return false;
                    Engine.Run(s, FrameTime);
                    return true;
            }
            return false;
        }

        /// Prints every active text whose content changed since it was last printed.
        public static void PrintTexts()
        {
            foreach (Text t in UnityEngine.Object.FindObjectsOfType<Text>())
            {
                string path = Engine.Path(t.gameObject);
                if (shown.TryGetValue(path, out string was) && was == t.text) continue;
                shown[path] = t.text;
                Console.WriteLine("[text] " + path + ": " + t.text);
            }
        }

        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: Example <scene> [arguments]; scenes: " + string.Join(", ", Scenes().Keys));
                return 2;
            }
            Args = args.Skip(1).ToArray();
            Engine.SceneBuilder = Load;
            Common.Add();
            Engine.Frame(FrameTime);
            Load(args[0]);
            Engine.Frame(FrameTime);
            PrintTexts();
            string line;
            while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            {
                Console.WriteLine("> " + line);
                if (!Apply(line)) Console.WriteLine("Not an event: " + line);
                PrintTexts();
            }
            Engine.Quit();
            return 0;
        }
    }
}
