/*
 * Gives the scene tests one way to act, with Do running command strings in order, and several ways
 * to read the results: printed output, object visibility, texts, button states and ball counts.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the start's scenes with its commands, from a fresh engine and empty PlayerPrefs.
/// </summary>
public abstract class Play
{
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for each test, so this setup runs before every test; because
    /// EngineRunner, PlayerPrefs and Console.Out are shared, the assembly attribute stops tests
    /// from running in parallel.
    /// </summary>
    protected Play()
    {
        EngineRunner.Reset();
        PlayerPrefs.DeleteAll();
        Console.SetOut(output);
        Scenes.Register();
    }

    /// <summary>Starts the program and waits out the 5 s splash.</summary>
    protected void Launch()
    {
        EngineRunner.Load(0);
        Do("wait 5");
    }

    protected void Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Commands.Run(command);
        }
    }

    protected int Printed(string text)
    {
        // Escaping makes the text match literally, so parentheses and colons need no care; the
        // count covers all output since this test began.
        return Regex.Matches(output.ToString(), Regex.Escape(text)).Count;
    }

    protected static GameObject Find(string name)
    {
        return EngineRunner.FindObject(name);
    }

    protected static bool Active(string name)
    {
        // A missing object counts as inactive instead of failing, so tests can assert that
        // something is absent.
        return Find(name) != null && Find(name).activeInHierarchy;
    }

    protected static string TextOf(string name)
    {
        return Find(name).GetComponent<Text>().text;
    }

    protected static bool On(string button)
    {
        return Find(button).GetComponent<Button>().interactable;
    }

    protected static int Balls()
    {
        return GameObject.FindGameObjectsWithTag("ball").Length;
    }
}
