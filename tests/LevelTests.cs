/*
 * Tests the level scripts one at a time, each on only the objects it needs. The checks read the
 * HUD score and shield, the GUI text in PlayerLoop.gui, Application.loadedLevel and the log.
 */
using UnityEngine;
using Xunit;
using static Levels;

public class LevelTests : Stage
{
    [Fact]
    public void ScoreKeeperLoadsTheNextLevelAtItsEndingScore()
    {
        gamehud hud = Hud();
        hud.score = 30;
        ScoreKeeper(3, 10);
        Run(2);
        // A leftover 30 is zeroed at the start rather than counting toward the ending score of 10.
        Assert.Equal(0, hud.score);
        Assert.Contains("<size=32>CLEAR:</size><size=32>10</size>", PlayerLoop.gui);
        Assert.DoesNotContain(PlayerLoop.gui, drawn => drawn.Contains("Shield Boost"));

        hud.playerShield = .5f;
        Run(1);
        // Once the shield is down to .5 the boost line shows, counting down from 10.
        Assert.Contains("<size=24>Next Shield Boost:</size><size=24>9.9</size>", PlayerLoop.gui);

        hud.GivePoints(9);
        Run(1);
        Assert.Equal(0, Application.loadedLevel);
        hud.GivePoints(1);
        Run(1);
        // Nine points keep level 0; the tenth reaches 10 and loads level 3.
        Assert.Equal(3, Application.loadedLevel);
    }

    [Fact]
    public void ShieldShipAddsHalfOnlyToAShieldAtHalfOrLess()
    {
        gamehud hud = Hud();
        healthship ship = Make("Shield Ship", 0, 0).AddComponent<healthship>();
        ship.healthtimer = ship.resetTime = 1;
        hud.playerShield = .6f;
        Run(55);
        // At .6, above half, the shield is left alone however long the timer runs.
        Assert.Equal(.6f, hud.playerShield);

        hud.playerShield = .5f;
        Run(50);
        // At .5, half is added, giving 1.
        Assert.Equal(1, hud.playerShield);
    }

    [Fact]
    public void ScoreHelpGivesTwoPointsASecondAndLiftsALowShield()
    {
        gamehud hud = Hud();
        hud.playerShield = .3f;
        Make("Score Help", 0, 0).AddComponent<scorehelp>();
        Run(1);
        Assert.Equal(.8f, hud.playerShield);
        Assert.Equal(2, hud.score);
        Run(50);
        // Fifty runs later come 2 more points, the two a second of the test's name.
        Assert.Equal(4, hud.score);
    }

    [Fact]
    public void TimedStageClearsTheSpawnersOnceTheBackgroundIsDownThenLoadsLevelTwo()
    {
        GameObject background = Make("Background", 0, .6f);
        TIMER_TEXT_DEBUG timer = Make("Timer", 0, 3).AddComponent<TIMER_TEXT_DEBUG>();
        timer.backGround = background.transform;
        GameObject spawner = timer.spawner1 = Make("Spawner", 0, 0);
        timer.spawner2 = Make("Spawner", 0, 0);
        timer.spawner3 = Make("Spawner", 0, 0);

        Run(2990);
        Assert.Equal(3, timer.transform.position.y);
        Run(20);
        Assert.Equal(8, timer.transform.position.x);
        Assert.True(spawner != null);
        Run(50);
        Assert.True(background.transform.position.y <= .5f);
        // Only the timer and the background are left, so all three spawners were destroyed.
        Assert.Equal(2, PlayerLoop.objects.Count);

        Run(240);
        Assert.Equal(0, Application.loadedLevel);
        Run(10);
        // Level 2 loads between 240 and 250 runs after that check.
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void WaveBannerGoesAndEndScreenReturnsToTheMenuAfterFourAndAHalfSeconds()
    {
        Levels.Register();
        Application.LoadLevel(4);
        Run(1);
        GameObject wave = Make("Wave", 0, 1);
        wave.AddComponent<wavescript>();
        // Kept objects survive Load, so the wave becoming null below does not come from the plain
        // level change.
        Object.DontDestroyOnLoad(wave);

        Run(220);
        // This comparison goes through the Object operator, under which a destroyed object equals
        // null.
        Assert.True(wave != null);
        Assert.Equal(4, Application.loadedLevel);
        Run(10);
        Assert.True(wave == null);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void DebugHelpersTakeHitsOffDrawAndLog()
    {
        GameObject asteroid = Make("Asteroid", 0, 0);
        asteroid.AddComponent<BULLETDEBUG>();
        asteroid.AddComponent<Collider2D>();
        GameObject shot = Make("Shot", 0, 0, "PlayerBullet");
        shot.AddComponent<Collider2D>();
        Make("Hint", 0, 0).AddComponent<TEXTURE_DEBUG>().avoidAsteroid = new[] { Blank("avoidAsteroid"), Blank("other") };
        Make("Title", 0, 0).AddComponent<score>();
        help helper = Make("Help", 0, 0).AddComponent<help>();
        helper.limit = 0;
        Run(1);

        Assert.False(asteroid.activeInHierarchy);
        Assert.False(shot.activeInHierarchy);
        // Only the first hint texture is drawn, at 240 by 120, followed by the text Oi World.
        Assert.Equal(new[] { "avoidAsteroid 240x120", "Oi World" }, PlayerLoop.gui);
        // Carriage returns are dropped so the check holds on either line ending.
        Assert.Equal("0\nI was Hit...\n", log.ToString().Replace("\r", ""));

        helper.limit = -1;
        Run(1);
        // With its limit below zero, help logs the limit and then NO MORE HELP.
        Assert.EndsWith("-1\nNO MORE HELP\n", log.ToString().Replace("\r", ""));
    }
}
