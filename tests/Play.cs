using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh as the host does and plays its commands; the engine's state is static,
/// so tests run one at a time.
/// </summary>
public abstract class Play : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected Play()
    {
        Console.SetOut(output);
        Host.Boot();
    }

    /// <summary>
    /// Plays the commands and returns what the game printed meanwhile.
    /// </summary>
    protected string Run(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (string command in commands)
        {
            Host.Play(command);
        }
        return output.ToString();
    }

    protected static T Get<T>(string name)
    {
        return Host.Find(name).GetComponent<T>();
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }
}
