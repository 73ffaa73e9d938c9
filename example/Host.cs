// Does the host's part of the engine: starts in the main menu, plays one line of standard input a
// frame, and prints what the scene holds after each frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public static class Host
{
    public static void Main()
    {
        Engine.Launch(Scenes.Build);
        string line;
        while (!Engine.Quitting && (line = Console.ReadLine()) != null)
        {
            Play(line, Print);
        }
        if (Engine.Quitting)
            Console.WriteLine("quit");
    }

    // The line's KeyCode names are held in this frame. Any other word is a public method of a
    // behaviour of the scene, clicked as a button or slider before the frame's Updates, with the
    // number after it as its argument.
    public static void Play(string line, Action render = null)
    {
        List<KeyCode> held = new List<KeyCode>();
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        for (int w = 0; w < words.Length; w++)
        {
            string word = words[w];
            if (Enum.IsDefined(typeof(KeyCode), word))
            {
                held.Add(Enum.Parse<KeyCode>(word));
                continue;
            }
            object[] args = { };
            if (w + 1 < words.Length && float.TryParse(words[w + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out float number))
            {
                args = new object[] { number };
                w++;
            }
            if (!Click(word, args))
                Console.Error.WriteLine($"no key or button: {word}");
        }
        Engine.Frame(held, render);
    }

    static bool Click(string method, object[] args)
    {
        foreach (MonoBehaviour behaviour in Engine.Behaviours)
        {
            MethodInfo m = behaviour.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (m != null && m.GetParameters().Length == args.Length)
            {
                m.Invoke(behaviour, args);
                return true;
            }
        }
        return false;
    }

    static void Print()
    {
        Console.WriteLine(FormattableString.Invariant(
            $"frame {Engine.Frames} | {Engine.SceneName} | timeScale {Time.timeScale} | volume {AudioListener.volume}"));
        foreach (GameObject o in Engine.Objects)
            if (o.activeSelf)
                Console.WriteLine($"  {o.name} {o.transform.position} {o.transform.rotation} {o.GetComponent<Renderer>()?.sharedMaterial?.name ?? "-"}");
    }
}
