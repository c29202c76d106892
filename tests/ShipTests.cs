/*
 * Drives the player, enemy bullets and the health bar frame by frame with held keys. Results are
 * read from transforms, the Animator and active objects, and from the Console streams that Stage
 * captures: speaker receives "shot" and log receives the save and load messages.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static Levels;

public class ShipTests : Stage
{
    [Fact]
    public void PlayerMovesFiresLogsAndRestarts()
    {
        // Counts how often level 2 is built, so the restart on R shows up as a second build.
        int built = 0;
        PlayerLoop.levels[2] = () =>
        {
            MainCamera();
            PlayerShip();
            built++;
        };
        Application.LoadLevel(2);
        Run(1);
        GameObject ship = Find<player>().gameObject;
        Animator anim = ship.GetComponent<Animator>();

        // Ten frames of .02 s holding D reach x .6, a speed of 3 units per second; twenty frames
        // of A then move 1.2 units to -.6.
        Run(10, KeyCode.D);
        Assert.Equal(.6f, ship.transform.position.x, 3);
        Assert.True(anim.GetBool("movingRight"));
        Run(20, KeyCode.A);
        Assert.Equal(-.6f, ship.transform.position.x, 3);
        Assert.True(anim.GetBool("movingLeft"));
        Assert.False(anim.GetBool("movingRight"));

        // The shot must appear at the ship's x, and one "shot" line must reach speaker.
        Run(1, KeyCode.Space);
        Assert.Equal(-.6f, Active("Shot").transform.position.x, 3);
        Assert.Equal("shot", speaker.ToString().Trim());

        Run(1, KeyCode.P);
        Run(1, KeyCode.L);
        Assert.Contains("saved...", log.ToString());
        Assert.Contains("loaded...", log.ToString());

        Run(1, KeyCode.R);
        Assert.Equal(2, built);
        // The restart reloads level 2, so the old ship is destroyed.
        Assert.True(ship == null);
    }

    [Fact]
    public void PlayerStaysInTheViewAndHasFourShots()
    {
        MainCamera();
        GameObject ship = PlayerShip();
        // Holding D for 100 frames would go past the edge; the ship must stop at x 2.625.
        Run(100, KeyCode.D);
        Run(1);
        Assert.Equal(2.625f, ship.transform.position.x, 3);

        // A frame with no key separates the five presses, yet only four shots may be active and
        // only four lines may reach speaker.
        for (int press = 0; press < 5; press++)
        {
            Run(1, KeyCode.Space);
            Run(1);
        }
        Assert.Equal(4, PlayerLoop.objects.Count(o => o.name == "Shot" && o.activeInHierarchy));
        Assert.Equal(4, speaker.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);
    }

    [Fact]
    public void EnemyBulletsTakeShieldThenEnergyAndGo()
    {
        gamehud hud = Hud();
        // Only the object tagged Player at x 0 takes hits; the untagged rock at x 3 must not stop
        // the bullet, whose damage is .5.
        Make("Player", 0, -4, "Player").AddComponent<Collider2D>();
        Make("Rock", 3, -4).AddComponent<Collider2D>();
        GameObject bullet = Bullet("Enemy Bullet", .5f);
        void HitAt(float x)
        {
            bullet.transform.position = new Vector3(x, -4, 0);
            bullet.SetActive(true);
            Run(1);
        }

        HitAt(3);
        Assert.True(bullet.activeInHierarchy);
        Assert.Equal(1, hud.playerShield);

        HitAt(0);
        Assert.False(bullet.activeInHierarchy);
        Assert.Equal(.5f, hud.playerShield);
        // Shield goes 1, .5, 0, and the third hit, with no shield left, takes .5 from energy.
        HitAt(0);
        HitAt(0);
        Assert.Equal(0, hud.playerShield);
        Assert.Equal(.5f, hud.playerEnergy);
    }

    [Fact]
    public void HealthBarIsOneKeptAcrossLevelsAndShrinks()
    {
        GameObject bar = Make("Health Bar", 0, 4.5f);
        playerhealth health = bar.AddComponent<playerhealth>();
        bar.AddComponent<HEALTHDEBUG>();
        // The second Health Bar built by level 2 must go, leaving the first as singleton and as
        // the only object.
        PlayerLoop.levels[2] = () => Make("Health Bar", 0, 0).AddComponent<playerhealth>();
        Run(1);
        Application.LoadLevel(2);
        Run(2);
        Assert.Same(health, playerhealth.PlayerHealth);
        Assert.Equal(bar, Assert.Single(PlayerLoop.objects));

        // Damage of .25 must scale the bar to .75 and shift it to x -.00584.
        health.DamageTaken(.25f);
        Assert.Equal(.75f, bar.transform.localScale.x);
        Assert.Equal(-.00584f, bar.transform.position.x, 5);

        // While Space is held, HEALTHDEBUG must cut the scale by .1 over ten frames and move the
        // bar .5 further left.
        Run(10, KeyCode.Space);
        Assert.Equal(.65f, bar.transform.localScale.x, 3);
        Assert.Equal(-.50584f, bar.transform.position.x, 5);
    }
}
