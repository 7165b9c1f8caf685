/*
 * Drives the game from text commands. Main builds scene 0, skips blank lines and lines starting
 * with #, and passes every other line to Run. Run picks a branch on the first word. Each object
 * name goes through Find, which searches only Engine.Objects, so objects removed with
 * Engine.Prefab can't be targeted. Click calls script methods by reflection, and Describe builds
 * the one-line status strings that show prints. An exception from any command, including one
 * raised inside an invoked script method, prints as one "cannot:" line and the loop continues.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The program's start: does the engine's part over the stand-in in stubs/. It registers the two
/// scenes, loads scene 0, then carries out one command a line from standard input until the input
/// ends or "quit": frames N, click OBJECT METHOD [ARG], touch A B, hit A B, show [OBJECT].
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        // Register comes first so that build index 0 has the Splash builder behind it.
        SceneManager.LoadScene(0);
        string line;
        // A null from ReadLine means standard input has ended, and Trim lets " quit " stop the
        // loop as well.
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            // RemoveEmptyEntries collapses runs of spaces, so "click  Foo  Bar" still gives three
            // words.
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
            {
                continue;
            }
            try
            {
                Run(words);
            }
            catch (Exception e)
            {
                // An exception thrown inside a method called through MethodInfo.Invoke arrives
                // wrapped in TargetInvocationException, so the inner message is printed when there
                // is one. A missing word, as in a bare "frames", shows up here as an index error.
                Console.WriteLine("cannot: " + (e.InnerException ?? e).Message);
            }
        }
    }

    static void Run(string[] words)
    {
        switch (words[0])
        {
            case "frames":
                // Each step advances 1/60 s before timeScale, so "frames 120" is two seconds of
                // game time at timeScale 1.
                for (int i = 0; i < int.Parse(words[1]); i++)
                {
                    Engine.Step(1f / 60);
                }
                break;
            case "click":
                // The optional fourth word becomes the method's argument, and without it Click
                // receives null.
                Click(Find(words[1], true), words[2], words.Length > 3 ? words[3] : null);
                break;
            case "touch":
            case "hit":
                GameObject a = Find(words[1], true);
                GameObject b = Find(words[2], true);
                // Both commands share the object lookup and differ only in the contact kind. A
                // false return means Contact refused because a side is inactive or lacks an
                // enabled collider.
                if (!(words[0] == "touch" ? Engine.Trigger(a, b) : Engine.Collide(a, b)))
                {
                    Console.WriteLine("no contact: a collider is missing or disabled");
                }
                break;
            case "show":
                if (words.Length > 1)
                {
                    // A named object is found even when inactive and is printed with the full
                    // detail set.
                    Console.WriteLine(Describe(Find(words[1], false), true));
                    break;
                }
                // Without a name, only active objects that carry a text, image, sprite, button or
                // audio component are listed, in brief form.
                foreach (GameObject go in Engine.Objects.Where(go => go.activeInHierarchy).ToArray())
                {
                    if (go.GetComponent<Text>() != null || go.GetComponent<Image>() != null || go.GetComponent<SpriteRenderer>() != null
                        || go.GetComponent<Button>() != null || go.GetComponent<AudioSource>() != null)
                    {
                        Console.WriteLine(Describe(go, false));
                    }
                }
                break;
            default:
                Console.WriteLine("unknown command: " + words[0]);
                break;
        }
    }

    /// <summary>
    /// The first match in scene order wins. Engine.Copy gives clones their original's name, so for
    /// duplicate names the earliest object is picked. When activeOnly is false, inactive objects
    /// match too. The method throws instead of returning null.
    /// </summary>
    static GameObject Find(string name, bool activeOnly)
    {
        return Engine.Objects.FirstOrDefault(go => go.name == name && (go.activeInHierarchy || !activeOnly))
            ?? throw new ArgumentException("no " + (activeOnly ? "active " : "") + "object named " + name);
    }

    // A button press as the scene's OnClick makes it: the public method of the first script that
    // has one, with the argument as an int when it reads as one.
    static void Click(GameObject go, string method, string argument)
    {
        // GetComponents keeps the order in which components were added, so the earliest script
        // with a matching public instance method is the one called.
        foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
        {
            MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public);
            if (found != null)
            {
                // "3" becomes the int 3 and "abc" stays a string. A null argument fails TryParse
                // and stays null.
                object value = int.TryParse(argument, out int number) ? number : argument;
                // A parameterless method gets a null argument array, so any extra word is dropped.
                found.Invoke(script, found.GetParameters().Length == 0 ? null : new[] { value });
                return;
            }
        }
        throw new ArgumentException(go.name + " has no script with a public method " + method);
    }

    /// <summary>
    /// Parts are joined in a fixed order. Just after the game scene is built, the full form for the
    /// player reads "Player, active, position -4 -1, velocity 0 0, collider on, last trigger none".
    /// </summary>
    static string Describe(GameObject go, bool full)
    {
        List<string> parts = new List<string> { go.name };
        Text text = go.GetComponent<Text>();
        Image image = go.GetComponent<Image>();
        SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
        Button button = go.GetComponent<Button>();
        AudioSource audio = go.GetComponent<AudioSource>();
        if (text != null)
        {
            parts.Add("text \"" + text.text + "\"");
        }
        if (image != null)
        {
            parts.Add("image " + Name(image.sprite));
        }
        if (sr != null)
        {
            // The colour appears only in the full form, and "hidden" is added when the renderer is
            // disabled.
            parts.Add("sprite " + Name(sr.sprite) + (sr.enabled ? "" : " hidden") + (full ? " colour " + sr.color : ""));
        }
        if (button != null)
        {
            parts.Add(button.interactable ? "interactable" : "not interactable");
        }
        if (audio != null)
        {
            parts.Add("clip " + Name(audio.clip) + (audio.isPlaying ? " playing" : " stopped") + (audio.mute ? " muted" : ""));
        }
        if (full)
        {
            Rigidbody2D body = go.GetComponent<Rigidbody2D>();
            Collider2D collider = go.GetComponent<Collider2D>();
            Animator anim = go.GetComponent<Animator>();
            ParticleSystem particles = go.GetComponent<ParticleSystem>();
            parts.Add(go.activeInHierarchy ? "active" : "inactive");
            parts.Add("position " + Number(go.transform.position.x) + " " + Number(go.transform.position.y));
            if (body != null)
            {
                parts.Add("velocity " + Number(body.velocity.x) + " " + Number(body.velocity.y));
            }
            if (collider != null)
            {
                parts.Add(collider.enabled ? "collider on" : "collider off");
            }
            if (anim != null)
            {
                parts.Add("last trigger " + (anim.lastTrigger ?? "none"));
            }
            if (particles != null)
            {
                parts.Add("particles played " + particles.plays);
            }
        }
        return string.Join(", ", parts);
    }

    static string Name(UnityEngine.Object asset)
    {
        // The comparison uses Object's overloaded ==, so a destroyed asset also reads "none".
        return asset == null ? "none" : asset.name;
    }

    static string Number(float value)
    {
        // "0.##" keeps at most two decimals and drops trailing zeros, so -4 gives "-4", 2.5 gives
        // "2.5" and 0.333 gives "0.33". The invariant culture keeps the dot whatever the locale.
        return value.ToString("0.##", CultureInfo.InvariantCulture);
    }
}
