using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DarkTonic.MasterAudio;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, built with the example host's Scenes.</summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId));
        Engine.Reset();
        MasterAudio.Played.Clear();
        // statics that outlive a scene in the game itself
        SpeedUpController.isSpeedUp = false;
        SpeedUpController._OtherItemCount = 0;
        CurryFxGenerator.isCurrySpawn = false;
        FormingKumoGenerator.player = null;
        UnityEngine.Random.InitState(7);
        Application.targetFrameRate = 60;
    }

    protected static string LastSound => MasterAudio.Played.LastOrDefault();

    protected static GameObject Find(string name) => Engine.Scene.FirstOrDefault(o => o.name == name);

    /// <summary>The player at x with the GameDirector, after its first frame.</summary>
    protected static PlayerController Player(float x = 0)
    {
        Scenes.Director();
        PlayerController player = Scenes.Player(x);
        Engine.Step();
        return player;
    }

    /// <summary>Puts a copy of the prefab on the player and runs until it is caught.</summary>
    protected static void Drop(GameObject prefab, float x = 0)
    {
        UnityEngine.Object.Instantiate(prefab).transform.position = new Vector3(x, Scenes.PlayerY + 0.5f, 0);
        Engine.Run(0.1f);
    }

    /// <summary>Runs the scene and returns each copy named so that appeared, where and when it was first seen.</summary>
    protected static List<(float time, Vector3 at, GameObject obj)> Spawns(string name, float seconds)
    {
        var seen = new List<(float, Vector3, GameObject)>();
        for (float end = Time.time + seconds; Time.time < end;)
        {
            Engine.Step();
            foreach (GameObject o in Engine.Scene.Where(o => o.name == name && !seen.Any(s => s.Item3 == o)).ToList())
                seen.Add((Time.time, o.transform.position, o));
        }
        return seen;
    }

    protected static string Printed(System.Action action)
    {
        TextWriter console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        try { action(); }
        finally { Console.SetOut(console); }
        return printed.ToString();
    }
}
