/*
 * Enemy that moves at fixed speeds, fires pooled projectiles on a repeating timer while enabled,
 * and on a player bullet hit awards points and deactivates. Start fills a pool of poolAmount
 * inactive projectiles. OnEnable schedules Fire. OnDisable cancels it and restores the starting
 * speeds, so a reactivated enemy gets a fresh schedule.
 */
using System.Collections.Generic;
using UnityEngine;

public class enemy1battle : MonoBehaviour {


    public float moveSpeedx = 1f;
    public float moveSpeedy = 1f;
    public float resetMoveSpeedx = 1f;
    public float resetMoveSpeedy = 1f;

    public float time = 0.45f;
    public float repeatRate = 0.8f;
    public int poolAmount = 5;
    public float timer = .08f;
    public float newtimer = .08f;
    public int givenPoints = 5;


    public GameObject projectile;

    private List<GameObject> projectiles;

    // Use this for initialization
    void Start () {

        projectiles = new List<GameObject>();

        for (int index = 0; index < poolAmount; index++)
        {

            GameObject anotherProjectile = GameObject.Instantiate(projectile);
            anotherProjectile.SetActive(false);
            projectiles.Add(anotherProjectile);

        }


    }
    public Transform enemyBarrel;
    void Fire()
    {

        for (int index = 0; index < projectiles.Count; index++)
        {

            if (projectiles[index].activeInHierarchy == false)
            {



                projectiles[index].transform.position = enemyBarrel.transform.position;

                projectiles[index].transform.rotation = enemyBarrel.transform.rotation;

                projectiles[index].SetActive(true);



                return;

            }

        }

    }
    // Update is called once per frame
    void Update () {

        // Speeds are units per second scaled by deltaTime; this class never changes them while
        // active, so the OnDisable reset only matters if something else does.
        transform.Translate(new Vector2(moveSpeedx * Time.deltaTime, moveSpeedy * Time.deltaTime));


    }

    void OnDisable()
    {

        CancelInvoke();
        moveSpeedx = resetMoveSpeedx;
        moveSpeedy = resetMoveSpeedy;

    }

    void OnEnable()
    {

        InvokeRepeating("Fire", time, repeatRate);

    }


    void OnTriggerEnter2D(Collider2D coll)
    {

        if (coll.gameObject.tag == "PlayerBullet")
        {



                Debug.Log("Enemy Hit...");

            gamehud.GAMEHUD.GivePoints(givenPoints);


            // Deactivating rather than destroying keeps the enemy and the bullet available to any
            // pool that reuses inactive instances.
            this.gameObject.SetActive(false);
            coll.gameObject.SetActive(false);
		}
		
	}
}
