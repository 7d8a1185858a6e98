// Does the engine's part: loads scenes, runs frames on typed lines and prints what changed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Objects already sent Start; the set is never cleared, so each object gets Start just once.
/// </summary>
public static class Game
{
    public static string scene;
    static HashSet<GameObject> started = new();

    static void Main()
    {
        Application.quitting += () =>
        {
            Console.WriteLine("quit");
            Environment.Exit(0);
        };
        Load("Title");
        for (string line; (line = Console.ReadLine()) != null;)
        {
            Console.WriteLine(Run(line));
        }
    }

    /// <summary>
    /// Sizes are full extents around the centre, so Ground's top is at y 0 and it spans z from -425
    /// to 5.
    /// </summary>
    static GameObject Box(string name, float x, float y, float z, float width, float height, float depth)
    {
        var g = new GameObject(name) { tag = name };
        g.transform.position = new Vector3(x, y, z);
        g.AddComponent<Collider>().size = new Vector3(width, height, depth);
        return g;
    }

    /// <summary>
    /// Only a non-public instance field declared on the script's own type is found; any other name
    /// makes GetField return null and SetValue throw.
    /// </summary>
    static void Set(Component script, string field, GameObject value) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);

    public static void Load(string name)
    {
        scene = name;
        // Everything not passed to DontDestroyOnLoad is dropped before the new scene is built.
        GameObject.all.RemoveAll(g => !UnityEngine.Object.kept.Contains(g));
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        if (name == "Title")
        {
            Box("Start", 0, 1, 5, 2, 1, 1).AddComponent<SelectStart>();
            Box("Quit", 0, -1, 5, 2, 1, 1).AddComponent<SelectQuit>();
        }
        if (name == "Title" || name == "credit")
        {
            return;
        }
        // The value is -105 in second, -230 in Three and 0 elsewhere; the Door's centre is 1.5
        // below it (-106.5 in second), and the Teleport box's centre is 3 below it.
        float arrival = name == "second" ? -105 : name == "Three" ? -230 : 0;
        Box("Ground", 0, -1, -210, 20, 2, 430);
        var player = new GameObject("Player");
        player.AddComponent<CharacterController>();
        player.AddComponent<PlayerMove>();
        player.AddComponent<PlayerRotate>();
        camera.AddComponent<CameraRotate>();
        Set(camera.AddComponent<CameraMove>(), "Pos", player);
        Set(camera.AddComponent<Pointer>(), "pointer", new GameObject("Pointer").AddComponent<Image>().gameObject);
        var image = new GameObject("Image").AddComponent<Image>().gameObject;
        Set(image.AddComponent<Fade>(), "my", image);
        Box("Door", 2, 1, arrival - 1.5f, 1, 2, 4).AddComponent<global::Object>().transform.eulerAngles = new Vector3(0, 180, 0);
        if (name == "First")
        {
            new GameObject("TelPos").AddComponent<Telpo>();
        }
        if (name == "Three")
        {
            Box("Teleport", 0, 1, arrival - 3, 1, 2, 1).AddComponent<global::Object>();
        }
    }

    static string Show(string name, Func<GameObject, object> what) => GameObject.Find(name) is GameObject g ? " " + what(g) : "";

    public static string Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Input is cleared on each line, so keys and axes hold only for the frames of the line
        // that sets them.
        Input.axes.Clear();
        Input.keys.Clear();
        int frames = 1;
        string clicked = null;
        for (int i = 0; i < words.Length; i++)
        {
            switch (words[i])
            {
                case "w" or "s": Input.axes["Vertical"] = words[i] == "w" ? 1 : -1; break;
                case "d" or "a": Input.axes["Horizontal"] = words[i] == "d" ? 1 : -1; break;
                case "shift": Input.keys.Add(KeyCode.LeftShift); break;
                case "mouse": (Input.axes["Mouse X"], Input.axes["Mouse Y"]) = (float.Parse(words[++i]), float.Parse(words[++i])); break;
                case "click":
                    Input.buttonDown = true;
                    // The next word is the target only if an object has that name; otherwise it
                    // stays to be read as a frame count, so "click 20" presses with no target and
                    // runs 20 frames.
                    clicked = GameObject.Find(words.ElementAtOrDefault(i + 1)) != null ? words[++i] : null;
                    break;
                // Any other word is parsed as the frame count and throws FormatException if it is
                // not a number.
                default: frames = int.Parse(words[i]); break;
            }
        }
        // The click lasts only the first frame; each frame is 0.02 s, so 50 frames make one
        // second.
        for (int f = 0; f < frames; f++, clicked = null, Input.buttonDown = false)
        {
            Time.deltaTime = 0.02f;
            // The list is taken before any Start call, so an object made during this frame gets
            // Start on the next one.
            GameObject.all.Where(started.Add).ToList().ForEach(g => g.SendMessage("Start"));
            GameObject.all.ToList().ForEach(g => g.SendMessage("Update"));
            GameObject.Find(clicked)?.SendMessage("OnMouseDown");
            // A scene asked for with LoadScene is built after this frame's updates, and later
            // frames of the same line run in it.
            if (SceneManager.loading is string next)
            {
                SceneManager.loading = null;
                Load(next);
            }
        }
        // Each part shows only when its object exists, so title and credit lines give just the
        // scene and cursor.
        return scene + Show("Player", g => "player " + g.transform.position) + Show("Main Camera", g => "camera " + g.transform.eulerAngles)
            + Show("Pointer", g => "yellow " + g.GetComponent<Image>().color.Equals(Color.yellow)) + Show("Image", g => $"fade {g.GetComponent<Image>().color.a:F2}")
            + $" cursor {Cursor.lockState} visible {Cursor.visible}" + Show("Door", g => $"door {g.transform.eulerAngles.y:F2}");
    }
}
