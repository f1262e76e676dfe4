/*
 * Turns each input line into one step of play: the first word picks a built-in command, and any
 * other word is read as Class.Method and called by reflection on a scene component. Malformed
 * input prints a bad-command line, and an exception thrown inside a reflected method is printed
 * instead of ending the input loop.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start's commands, one a line: what a player's taps, the physics and the screen would do.
/// </summary>
public static class Commands
{
    public static void Run(string line)
    {
        // Empty entries are dropped, so repeated spaces are harmless and a blank line gives no
        // words.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        try
        {
            switch (words[0])
            {
                // wait 1 runs Math.Round(1 / 0.02) = 50 frames.
                case "wait": EngineRunner.Run(Number(words[1])); break;
                // Phase names are case-sensitive; x and y are screen pixels, which the camera maps
                // to world units.
                case "touch": EngineRunner.Touch(Enum.Parse<TouchPhase>(words[1]), Number(words[2]), Number(words[3])); break;
                case "screen":
                    Screen.width = int.Parse(words[1]);
                    Screen.height = int.Parse(words[2]);
                    break;
                case "hit": Hit(); break;
                case "land": Land(); break;
                case "show": Console.Write(EngineRunner.Describe()); break;
                default: Press(words); break;
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
        {
            // Missing words, unparsable numbers and unknown phase names end here.
            Console.WriteLine("Bad command: " + line);
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine("Exception: " + e.InnerException);
        }
    }

    /// <summary>Physics: the blast lands on the first brick in play.</summary>
    static void Hit()
    {
        GameObject brick = GameObject.FindGameObjectsWithTag("Brick").FirstOrDefault();
        if (brick == null)
        {
            Console.WriteLine("No brick in play");
            return;
        }
        GameObject blast = UnityEngine.Object.Instantiate(SingletonManager.instance.blasing);
        blast.transform.position = brick.transform.position;
        // The blast is moved onto the brick first; then each script on it gets OnTriggerEnter2D
        // with the brick's collider, as physics would report the overlap.
        blast.SendMessage("OnTriggerEnter2D", brick.GetComponent<BoxCollider2D>());
    }

    /// <summary>Physics: every ball in play reaches the floor and is removed.</summary>
    static void Land()
    {
        GameObject[] balls = GameObject.FindGameObjectsWithTag("ball");
        foreach (GameObject ball in balls)
        {
            UnityEngine.Object.Destroy(ball);
        }
        Console.WriteLine(balls.Length + " balls landed");
    }

    /// <summary>A button: Class.Method [ARG] calls that public method on the scene's component.</summary>
    static void Press(string[] words)
    {
        string[] names = words[0].Split('.');
        Component target = names.Length == 2 ? EngineRunner.FindComponent(names[0]) : null;
        // Name and parameter count must both match; a word that is not exactly Class.Method, or a
        // class with no component in the scene, gives the message below.
        MethodInfo method = target == null ? null : target.GetType().GetMethods()
            .FirstOrDefault(m => m.Name == names[1] && m.GetParameters().Length == words.Length - 1);
        if (method == null)
        {
            Console.WriteLine("Unknown command or method: " + words[0]);
            return;
        }
        object[] args = method.GetParameters().Select(p => p.ParameterType == typeof(GameObject)
            ? EngineRunner.FindObject(words[1])
            : Convert.ChangeType(words[1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
        object result = method.Invoke(target, args);
        if (method.ReturnType != typeof(void))
        {
            Console.WriteLine(result == null ? "null" : result.ToString());
        }
    }

    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }
}
