/*
 * Base class for the tests: its constructor resets the static PlayerLoop and captures Console
 * output. Its helpers step frames, find components, and set up either the menu or a bare HUD.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: tests run one at a time, each on an empty stage.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Stage
{
    /// <summary>
    /// log receives Console.Error and speaker receives Console.Out, fresh for each test instance.
    /// </summary>
    protected readonly StringWriter log = new StringWriter();
    protected readonly StringWriter speaker = new StringWriter();

    protected Stage()
    {
        PlayerLoop.Reset();
        System.Console.SetError(log);
        System.Console.SetOut(speaker);
    }

    protected static void Run(int frames, params KeyCode[] keys)
    {
        for (int index = 0; index < frames; index++)
        {
            // Every frame advances .02 s with the same keys held.
            PlayerLoop.Frame(.02f, keys);
        }
    }

    protected static T Find<T>()
    {
        // Yields null when no object carries a T.
        return PlayerLoop.objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    protected static GameObject Active(string name)
    {
        // Throws unless exactly one active object has this name.
        return PlayerLoop.objects.Single(o => o.name == name && o.activeInHierarchy);
    }

    // The example's menu level, after its first frame.
    protected static gamehud OnMenu()
    {
        Levels.Register();
        Application.LoadLevel(0);
        Run(2);
        return gamehud.GAMEHUD;
    }

    protected static gamehud Hud()
    {
        // Builds a HUD with no menu, in whatever level is current.
        return Levels.Make("HUD", 0, 0).AddComponent<gamehud>();
    }
}
