// The host's stand-in for Unity's scenes: each level's objects, laid out on the Unity stand-in.
using UnityEngine;

/// <summary>
/// Builds each level in code as GameObjects with their components and fields set. Register puts
/// builders for levels 0 to 4 in PlayerLoop.levels, and PlayerLoop.Load runs the chosen builder
/// after destroying the objects that are not kept. The inactive prefabs made here are copied by
/// spawners and shooters. Levels 1 to 3 begin with a camera and the player's ship.
/// </summary>
public static class Levels
{
    public static void Register()
    {
        // The keys are the numbers that Application.LoadLevel takes and that score keepers use as
        // nextLevel; the host loads 0 first.
        PlayerLoop.levels[0] = Menu;
        PlayerLoop.levels[1] = Asteroids;
        PlayerLoop.levels[2] = Battle;
        PlayerLoop.levels[3] = Boss;
        // Level 4, the end screen, holds only a resetgame object; in the tests it returns to level
        // 0 after about four and a half seconds.
        PlayerLoop.levels[4] = () => Make("Reset", 0, 0).AddComponent<resetgame>();
    }

    public static GameObject Make(string name, float x, float y, string tag = "Untagged")
    {
        GameObject made = new GameObject(name);
        made.tag = tag;
        made.transform.position = new Vector3(x, y, 0);
        return made;
    }

    // Prefabs are inactive objects.
    public static GameObject Prefab(GameObject made)
    {
        // Switched off before any frame runs, the prefab's behaviours never wake, start or update,
        // and its collider is skipped; Instantiate carries the inactive flag to each copy.
        made.SetActive(false);
        return made;
    }

    public static Texture2D Blank(string name)
    {
        return new Texture2D { name = name };
    }

    public static void MainCamera()
    {
        Make("Main Camera", 0, 0, "MainCamera").AddComponent<Camera>();
    }

    public static GameObject PlayerShip()
    {
        // The PlayerBullet tag is what takes enemies and asteroids off in the tests; an untagged
        // collider does not.
        GameObject shot = Make("Shot", 0, 0, "PlayerBullet");
        shot.AddComponent<Collider2D>();
        GameObject ship = Make("Player", 0, -4, "Player");
        player pilot = ship.AddComponent<player>();
        pilot.moveSpeed = 3;
        pilot.shotFiredSound = new AudioClip { name = "shot" };
        pilot.projectile = Prefab(shot);
        pilot.barrelPosition = ship.transform;
        ship.AddComponent<Animator>();
        ship.AddComponent<AudioSource>();
        ship.AddComponent<Renderer>().bounds.extents = new Vector3(.5f, .5f, 0);
        ship.AddComponent<Collider2D>();
        return ship;
    }

    public static GameObject Bullet(string name, float damage)
    {
        GameObject bullet = Make(name, 0, 0);
        bulletdamage hurts = bullet.AddComponent<bulletdamage>();
        hurts.shieldDamage = damage;
        hurts.healthDamage = damage;
        bullet.AddComponent<Collider2D>();
        // Each call makes its own inactive prefab, so Battle and Boss build one per shooter even
        // where the settings match.
        return Prefab(bullet);
    }

    public static GameObject Spawner(string name, float x, GameObject prefab, float repeatTime)
    {
        GameObject made = Make(name, x, -4);
        spawner spawns = made.AddComponent<spawner>();
        spawns.projectile = prefab;
        spawns.repeatTime = repeatTime;
        return made;
    }

    public static void ScoreKeeper(int nextLevel, int endingScore)
    {
        GameObject ship = Make("Shield Ship", 0, 0);
        healthship regen = ship.AddComponent<healthship>();
        regen.healthtimer = regen.resetTime = 10;
        scoreKeeper keeper = Make("Score Keeper", 0, 0).AddComponent<scoreKeeper>();
        keeper.nextLevel = nextLevel;
        // In the tests the keeper zeroes the HUD score as it starts and loads nextLevel once
        // points reach endingScore: with 10, nine points keep the level and the tenth loads the
        // next.
        keeper.endingScore = endingScore;
        keeper.healthyShip = ship;
    }

    private static void Menu()
    {
        gamehud hud = Make("HUD", 0, 0).AddComponent<gamehud>();
        hud.bgBar = Blank("bgBar");
        hud.fgBar = Blank("fgBar");
        hud.shieldBar = Blank("shieldBar");
        Make("Menu", 0, 0).AddComponent<menu>();
        Make("Title", 0, 2).AddComponent<score>();
    }

    private static void Asteroids()
    {
        MainCamera();
        PlayerShip();
        GameObject background = Make("Background", 0, .6f);
        TIMER_TEXT_DEBUG timer = Make("Timer", 0, 3).AddComponent<TIMER_TEXT_DEBUG>();
        // In its test, after some 3060 runs the background is at .5 or below and the three
        // spawners are gone, and level 2 loads about 250 runs later.
        timer.backGround = background.transform;
        GameObject asteroid = Bullet("Asteroid", .1f);
        asteroid.AddComponent<BULLETDEBUG>();
        timer.spawner1 = AsteroidSpawner(asteroid);
        timer.spawner2 = AsteroidSpawner(asteroid);
        timer.spawner3 = AsteroidSpawner(asteroid);
        Make("Wave", 0, 1).AddComponent<wavescript>();
        Make("Hint", 0, 0).AddComponent<TEXTURE_DEBUG>().avoidAsteroid = new[] { Blank("avoidAsteroid") };
        Make("Help", 0, 0).AddComponent<help>();
    }

    // Asteroids come out on the player's row, left of where the player starts.
    private static GameObject AsteroidSpawner(GameObject asteroid)
    {
        GameObject made = Spawner("Asteroid Spawner", -2, asteroid, 1);
        randomspawnlocation place = made.AddComponent<randomspawnlocation>();
        place.minRange = -3;
        place.maxRange = -1.2f;
        return made;
    }

    // Enemies cross the player's row from either side; a shot left in their way takes them off.
    private static void Battle()
    {
        MainCamera();
        PlayerShip();
        Make("Autosave", 0, 0).AddComponent<autosave>();
        // Ten points loads the boss level, 3; a shot-down enemy gives 5 in the tests, so two kills
        // do it.
        ScoreKeeper(3, 10);
        GameObject enemy0 = Make("Enemy0", 0, 0);
        enemy0battle fast = enemy0.AddComponent<enemy0battle>();
        fast.moveSpeedy = fast.resetMoveSpeedy = 0;
        fast.projectile = Bullet("Enemy Bullet", .25f);
        fast.enemyBarrel = enemy0.transform;
        enemy0.AddComponent<Collider2D>();
        // Prefab switches enemy0 off after its fields are set, so only its copies fly.
        Spawner("Enemy0 Spawner", -3, Prefab(enemy0), 4);
        GameObject enemy1 = Make("Enemy1", 0, 0);
        enemy1battle steady = enemy1.AddComponent<enemy1battle>();
        steady.moveSpeedx = steady.resetMoveSpeedx = -1;
        steady.moveSpeedy = steady.resetMoveSpeedy = 0;
        steady.projectile = Bullet("Enemy Bullet", .25f);
        steady.enemyBarrel = enemy1.transform;
        enemy1.AddComponent<Collider2D>();
        Spawner("Enemy1 Spawner", 3, Prefab(enemy1), 4);
        GameObject bar = Make("Health Bar", 0, 4.5f);
        bar.AddComponent<playerhealth>();
        bar.AddComponent<HEALTHDEBUG>();
    }

    // Shots fired under the boss stay on it; its barrels lay bullets either side of the player.
    private static void Boss()
    {
        MainCamera();
        PlayerShip();
        GameObject made = Make("Boss", 0, -3);
        boss big = made.AddComponent<boss>();
        big.enemyBarrel = Make("Left Barrel", -2, -4).transform;
        big.enemyBarrel2 = Make("Right Barrel", 2, -4).transform;
        big.projectile = Bullet("Enemy Bullet", .25f);
        big.projectile2 = Bullet("Enemy Bullet", .25f);
        // A 3 by 2 box at (0, -3) overlaps a 1 by 1 shot whose centre is less than 2 away in x and
        // 1.5 in y, so a shot on the player's row at -4 hits it strictly between x -2 and 2.
        made.AddComponent<Collider2D>().size = new Vector2(3, 2);
        // Forty points, eight hits at 5 each in the tests, loads the end screen, 4; the boss stays
        // up when hit.
        ScoreKeeper(4, 40);
        Make("Score Help", 0, 0).AddComponent<scorehelp>();
    }
}
