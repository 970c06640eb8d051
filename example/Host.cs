// The start: a console host doing the Unity player's part. It builds the scenes (Scenes.cs), runs the
// frames and takes the player's touches from standard input, one command a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
    static void Main()
    {
        Scenes.Register();
        Engine.Load(0);
        string line;
        // Stops when a script has asked to quit or standard input ends; Command drops empty lines.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
            Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
    }

    static void Command(string[] w)
    {
        if (w.Length == 0)
            return;
        if (w[0] == "tap" && w.Length == 2)
            Tap(w[1]);
        else if (w[0] == "drag" && w.Length == 4)
            Drag(w[1], Number(w[2]), Number(w[3]));
        else if (w[0] == "key" && w.Length == 2 && w[1] == "Escape")
            Back();
        else if (w[0] == "wait" && w.Length == 2)
            Wait(Number(w[1]));
        else if (w[0] == "look")
            Look();
        else
            Console.WriteLine("unknown command: " + string.Join(" ", w));
    }

    static float Number(string s)
    {
        float f;
        // Text that is not a number reads as 0, so "wait x" runs no frames.
        return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : 0;
    }

    static void Frame()
    {
        // Once a frame has set quit, the remaining frames of a tap or drag are not run.
        if (!Engine.quit)
            Engine.Frame();
    }

    static Vector3 PointOf(string name)
    {
        GameObject o = GameObject.Find(name);
        // Tap and Drag catch this and print the message, so a missing name sends no touch at all.
        if (o == null)
            throw new ArgumentException("no active object named " + name);
        return Camera.main.WorldToScreenPoint(o.transform.position);
    }

    /// <summary>A touch pressed on the named active object, released a frame later.</summary>
    public static void Tap(string name)
    {
        try
        {
            Vector3 at = PointOf(name);
            Input.Touch(true, at);
            Frame();
            Input.Touch(false, at);
            Frame();
        }
        catch (ArgumentException e)
        {
            Console.WriteLine(e.Message);
        }
    }

    /// <summary>Pressed on the named object, moved dx, dy world units over five frames, released.</summary>
    public static void Drag(string name, float dx, float dy)
    {
        try
        {
            Vector3 at = PointOf(name);
            // Screen pixels per world unit: the camera shows 2 × orthographicSize units over
            // Screen.height, so with 1280 pixels and a size of 5, one unit is 128 pixels.
            float unit = Screen.height / (2 * Camera.main.orthographicSize);
            // Six held frames: the first is at the object, where the touch begins, and each later
            // frame moves a fifth of the way further, so the last is at the full dx, dy.
            for (int i = 0; i <= 5; i++)
            {
                Input.Touch(true, at + new Vector3(dx, dy, 0) * (unit * i / 5));
                Frame();
            }
            // Released where the last move left the touch, since mousePosition still holds that
            // point.
            Input.Touch(false, Input.mousePosition);
            Frame();
        }
        catch (ArgumentException e)
        {
            Console.WriteLine(e.Message);
        }
    }

    public static void Back()
    {
        Input.Back();
        Frame();
    }

    public static void Wait(float seconds)
    {
        // With the stub's 0.02-second frames, "wait 1" runs 50 frames, and a wait below 0.01
        // seconds runs none.
        for (int i = 0; i < Math.Round(seconds / Time.deltaTime); i++)
            Frame();
    }

    static void Look()
    {
        Console.WriteLine("scene " + Application.loadedLevel);
        // Only active objects are listed; "(playing)" marks one whose AudioSource is playing.
        foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
            Console.WriteLine("  " + o.name + " " + o.transform.position + (o.GetComponent<AudioSource>() != null && o.GetComponent<AudioSource>().isPlaying ? " (playing)" : ""));
        foreach (string label in GUI.labels)
            Console.WriteLine("  label: " + label.Replace("\n", " "));
        Console.WriteLine("score " + AppController.score);
        Console.WriteLine("prefs " + string.Join(", ", PlayerPrefs.saved.Select(p => p.Key + "=" + p.Value)));
    }
}
