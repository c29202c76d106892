/*
 * Checks the menu and HUD flow by building a scene with the Stage helpers, stepping frames with
 * Run, then asserting on Application.loadedLevel, the gamehud singleton and what PlayerLoop
 * recorded. The save tests share player.dat under persistentDataPath, so the Load test deletes it
 * first to start with no save.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static Levels;

public class MenuTests : Stage
{
    [Fact]
    public void PlayLoadsLevelOneAndKeepsTheOneHud()
    {
        gamehud hud = OnMenu();
        menu buttons = Find<menu>();

        buttons.Play();
        // Two frames let the level change asked for by Play take effect; the menu object must then
        // be destroyed, which Unity's overloaded == reports as null, while the HUD lives on.
        Run(2);

        Assert.Equal(1, Application.loadedLevel);
        Assert.True(buttons == null);
        Assert.True(hud != null);
        Application.LoadLevel(0);
        // Returning to the menu builds another HUD, yet the singleton must stay the first one and
        // only one HUD object may remain.
        Run(2);
        Assert.Same(hud, gamehud.GAMEHUD);
        Assert.Single(PlayerLoop.objects, o => o.GetComponent<gamehud>() != null);
    }

    [Fact]
    public void LoadDoesNothingBeforeASaveThenResumesTheSavedGame()
    {
        File.Delete(Application.persistentDataPath + "/player.dat");
        // With no file, Load must leave the level at 0 and energy untouched.
        gamehud hud = OnMenu();
        hud.playerEnergy = .75f;
        Find<menu>().Load();
        Run(1);
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(.75f, hud.playerEnergy);

        Application.LoadLevel(5);
        Run(1);
        hud.playerShield = .25f;
        // Saves energy .75, shield .25 and level 5; both values are then set to 1, so only the
        // file can bring them back.
        hud.Save();
        hud.playerEnergy = hud.playerShield = 1;
        Application.LoadLevel(0);
        Run(2);
        Find<menu>().Load();
        Run(1);

        Assert.Equal(5, Application.loadedLevel);
        Assert.Equal(.75f, hud.playerEnergy);
        Assert.Equal(.25f, hud.playerShield);

        // A new run: a fresh HUD finds the file that the last run saved.
        PlayerLoop.Reset();
        OnMenu().Load();
        Run(1);
        Assert.Equal(5, Application.loadedLevel);
        Assert.Equal(.25f, gamehud.GAMEHUD.playerShield);
    }

    [Fact]
    public void AutosaveWritesPlayerDatWhenItsLevelStarts()
    {
        gamehud hud = Hud();
        hud.playerEnergy = .5f;
        hud.playerShield = .25f;
        // Level 2 builds only an autosave object; the file is read back as two floats and then two
        // Int32 values, in this order.
        PlayerLoop.levels[2] = () => Make("Autosave", 0, 0).AddComponent<autosave>();
        Run(1);
        Application.LoadLevel(2);
        Run(2);

        using BinaryReader reader = new BinaryReader(File.OpenRead(Application.persistentDataPath + "/player.dat"));
        Assert.Equal(.5f, reader.ReadSingle());
        Assert.Equal(.25f, reader.ReadSingle());
        Assert.Equal(2, reader.ReadInt32());
        Assert.Equal(1, reader.ReadInt32());
    }

    [Fact]
    public void HudDrawsBarsAfterTheMenuAndPointsAfterLevelOne()
    {
        gamehud hud = OnMenu();
        // No fgBar is drawn while only the menu is up.
        Assert.DoesNotContain(PlayerLoop.gui, drawn => drawn.StartsWith("fgBar"));

        // Energy ends at .5 and shield at .25, which the asserts below expect as bars 64 and 32
        // pixels wide.
        hud.DamageTaken(.75f);
        hud.GiveHealth(.25f);
        hud.ShieldDamage(.75f);
        hud.GivePoints(7);
        Find<menu>().Play();
        Run(2);
        Assert.Contains("fgBar 64x27", PlayerLoop.gui);
        Assert.Contains("shieldBar 32x27", PlayerLoop.gui);
        Assert.DoesNotContain(PlayerLoop.gui, drawn => drawn.Contains("POINTS"));

        Application.LoadLevel(4);
        Run(2);
        Assert.Contains("<size=32>POINTS:</size><size=32>7</size>", PlayerLoop.gui);
    }

    [Fact]
    public void GameIsOverOnlyWhenEnergyAndShieldAreBothGone()
    {
        gamehud hud = Hud();
        Application.LoadLevel(2);
        Run(1);

        // Energy at zero alone keeps level 2; once shield is gone too, the game returns to the
        // menu with both values refilled to 1.
        hud.DamageTaken(1);
        Run(2);
        Assert.Equal(2, Application.loadedLevel);

        hud.ShieldDamage(1);
        Run(1);
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1, hud.playerEnergy);
        Assert.Equal(1, hud.playerShield);
    }
}
