using System;
using System.IO;
using UnityEngine;
using Xunit;
using static ExampleScene;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a new run of the example's scene from a clean state, reading what is logged.
public abstract class Scene
{
    readonly StringWriter log = new();
    protected readonly ExampleScene scene;
    protected readonly string firstFrameLog;

    protected Scene()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        Console.SetOut(log);
        scene = new ExampleScene();
        Frames(1);
        firstFrameLog = Log();
    }

    protected string Log()
    {
        var lines = log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        log.GetStringBuilder().Clear();
        return string.Join("|", lines);
    }
}
