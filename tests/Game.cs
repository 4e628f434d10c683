using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the player as a user would, with commands separated by "; ".
/// </summary>
public static class Game
{
    /// <summary>
    /// Starts the player afresh with only the given saved settings.
    /// </summary>
    public static void Start(string commands, params (string key, string value)[] saved)
    {
        Scenes.Register();
        PlayerPrefs.DeleteAll();
        foreach ((string key, string value) in saved)
            PlayerPrefs.SetString(key, value);
        Restart(commands);
    }

    /// <summary>
    /// Starts the player again, keeping what was saved.
    /// </summary>
    public static void Restart(string commands)
    {
        Player.Run(Input(commands));
    }

    /// <summary>
    /// Goes on in the running scene.
    /// </summary>
    public static void Run(string commands)
    {
        Player.Read(Input(commands));
    }

    public static T Find<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    static TextReader Input(string commands)
    {
        return new StringReader(commands.Replace("; ", "\n"));
    }
}
