/*
 * Tests the enemy, boss and spawner scripts on objects built with the Levels helpers, running the
 * loop through Stage and then checking positions, the HUD score and which objects are still
 * active. Each shooter gets its own bullet prefab, and each hit is expected to give 5 points.
 */
using UnityEngine;
using Xunit;
using static Levels;

public class EnemyTests : Stage
{
    [Fact]
    public void EnemySpeedsUpFiresAndAShotTakesItOffForPoints()
    {
        gamehud hud = Hud();
        GameObject enemy = Make("Enemy0", 0, 0);
        enemy0battle fast = enemy.AddComponent<enemy0battle>();
        fast.projectile = Bullet("Enemy Bullet", .5f);
        fast.enemyBarrel = enemy.transform;
        enemy.AddComponent<Collider2D>();

        Run(25);
        Assert.True(fast.moveSpeedx > 1);
        // InRange needs the bullet's x to lie between .4 and the enemy's present x.
        Assert.InRange(Active("Enemy Bullet").transform.position.x, .4f, enemy.transform.position.x);

        Vector3 at = enemy.transform.position;
        // An untagged collider on the enemy is the control case: it must neither take the enemy
        // off nor score.
        Make("Rock", at.x, at.y).AddComponent<Collider2D>();
        Run(1);
        Assert.True(enemy.activeInHierarchy);
        Assert.Equal(0, hud.score);

        GameObject shot = Make("Shot", at.x, at.y, "PlayerBullet");
        shot.AddComponent<Collider2D>();
        Run(1);
        Assert.Equal(5, hud.score);
        Assert.False(enemy.activeInHierarchy);
        Assert.False(shot.activeInHierarchy);
        // The hit also puts the enemy's sideways speed back to 1.
        Assert.Equal(1, fast.moveSpeedx);
    }

    [Fact]
    public void SpawnedEnemyFiresFromItsOwnBarrelAndAShotTakesItOff()
    {
        gamehud hud = Hud();
        GameObject enemy = Make("Enemy1", 0, 0);
        enemy1battle steady = enemy.AddComponent<enemy1battle>();
        steady.moveSpeedy = 0;
        steady.projectile = Bullet("Enemy Bullet", .5f);
        steady.enemyBarrel = enemy.transform;
        enemy.AddComponent<Collider2D>();
        Spawner("Enemy1 Spawner", 2, Prefab(enemy), 10);

        Run(40);
        GameObject copy = Active("Enemy1");
        Vector3 fired = Active("Enemy Bullet").transform.position;
        // enemyBarrel pointed at the template's transform, which Instantiate remaps to the copy's,
        // so the bullet starts on the copy's row, -4, not the template's 0.
        Assert.Equal(-4, fired.y);
        Assert.InRange(fired.x, 2.4f, copy.transform.position.x);
        Assert.Equal(1, copy.GetComponent<enemy1battle>().moveSpeedx);

        Make("Shot", copy.transform.position.x, -4, "PlayerBullet").AddComponent<Collider2D>();
        Run(1);
        Assert.Equal(5, hud.score);
        Assert.False(copy.activeInHierarchy);
    }

    [Fact]
    public void BossFiresFromBothBarrelsAndStaysWhenHit()
    {
        gamehud hud = Hud();
        GameObject made = Make("Boss", 0, 0);
        boss big = made.AddComponent<boss>();
        big.enemyBarrel = Make("Left Barrel", -2, 0).transform;
        big.enemyBarrel2 = Make("Right Barrel", 2, 0).transform;
        big.projectile = Bullet("Left Bullet", .5f);
        big.projectile2 = Bullet("Right Bullet", .5f);
        made.AddComponent<Collider2D>();

        Run(25);
        Assert.Equal(-2, Active("Left Bullet").transform.position.x);
        Assert.Equal(2, Active("Right Bullet").transform.position.x);

        Make("Shot", 0, 0, "PlayerBullet").AddComponent<Collider2D>();
        Run(1);
        Assert.Equal(5, hud.score);
        // Unlike the enemies, the boss stays active when hit.
        Assert.True(made.activeInHierarchy);
    }

    [Fact]
    public void SpawnerPutsOutCopiesWhereItJumpsWithinItsRange()
    {
        GameObject made = Spawner("Spawner", 0, Prefab(Make("Rock", 0, 0)), 1);
        randomspawnlocation place = made.AddComponent<randomspawnlocation>();
        place.minRange = 5;
        place.maxRange = 6;

        Run(15);
        // Early on the spawner has not jumped yet, so the first copy is at its starting x of 0.
        Assert.Equal(0, Active("Rock").transform.position.x);
        Run(50);
        // Later the spawner sits within 5 to 6, and a copy stands at that x.
        Assert.InRange(made.transform.position.x, 5, 6);
        Assert.Contains(PlayerLoop.objects, o => o.name == "Rock" && o.activeInHierarchy && o.transform.position.x == made.transform.position.x);
    }
}
