using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: tests run one at a time, each on an empty stage.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Stage
{
    protected readonly StringWriter log = new StringWriter();
    protected readonly StringWriter speaker = new StringWriter();

    protected Stage()
    {
        PlayerLoop.Reset();
        System.Console.SetError(log);
        System.Console.SetOut(speaker);
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
    }

    protected static void Run(int frames, params KeyCode[] keys)
    {
        for (int index = 0; index < frames; index++)
        {
            PlayerLoop.Frame(.02f, keys);
        }
    }
}
