// The host's part in place of Unity's player: loads level 0, plays typed input a line at a time and
// prints the screen as text after each line (see README).
using System;
using System.Linq;
using UnityEngine;

Levels.Register();
Application.LoadLevel(0);
// A zero-length frame runs Awake and Start before any time passes.
PlayerLoop.Frame(0);
// The menu's first frame runs before it can be clicked.
PlayerLoop.Frame(.02f);
Show();
for (string line; (line = Console.ReadLine()) != null;)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    // The first word is a frame count and each other word a KeyCode name, matched
    // case-sensitively. Those keys are held through every frame of the run, and a count of 0 or
    // less runs none.
    if (int.TryParse(words[0], out int frames) && words.Skip(1).All(Enum.GetNames<KeyCode>().Contains))
    {
        KeyCode[] keys = words.Skip(1).Select(Enum.Parse<KeyCode>).ToArray();
        for (int frame = 0; frame < frames; frame++)
        {
            PlayerLoop.Frame(.02f, keys);
        }
    }
    else if (words.Length == 2 && words[0] == "click" && (words[1] == "Play" || words[1] == "Load"))
    {
        // The menu's UI buttons, wired to menu.Play and menu.Load, pressed during a frame.
        menu buttons = PlayerLoop.objects.Select(o => o.GetComponent<menu>()).FirstOrDefault(m => m != null);
        if (buttons == null)
        {
            Console.WriteLine("no menu on this level");
            continue;
        }
        if (words[1] == "Play")
        {
            buttons.Play();
        }
        else
        {
            buttons.Load();
        }
        // One frame after the press, so a level the button asks for is loaded before the screen is
        // shown.
        PlayerLoop.Frame(.02f);
    }
    else
    {
        Console.WriteLine("not known: " + line);
        continue;
    }
    Show();
}

static void Show()
{
    Console.WriteLine("level " + Application.loadedLevel);
    foreach (GameObject shown in PlayerLoop.objects.Where(o => o.activeInHierarchy))
    {
        Console.WriteLine("  " + shown.name + " " + shown.transform.position);
    }
    foreach (string drawn in PlayerLoop.gui)
    {
        Console.WriteLine("  gui " + drawn);
    }
}
