/*
 * Builds two pools of poolAmount inactive projectiles each, and while enabled fires from both
 * barrels on a timer; player bullet hits award points through the shared HUD. OnEnable schedules
 * Fire and Fire2 to start after time seconds and repeat every repeatRate seconds, and OnDisable
 * cancels them. Each fire call reuses the first inactive projectile in its pool and does nothing
 * if all are in flight.
 */
using System.Collections.Generic;
using UnityEngine;

public class boss : MonoBehaviour {



    public float time = 0.45f;
    public float repeatRate = 0.8f;
    public int poolAmount = 5;
    public float timer = .08f;
    public float newtimer = .08f;
    public int givenPoints = 5;


    public GameObject projectile;
    public GameObject projectile2;

    private List<GameObject> projectiles;
    private List<GameObject> projectiles2;



	// Use this for initialization
	void Start () {

        projectiles = new List<GameObject>();
        projectiles2 = new List<GameObject>();

        for (int index = 0; index < poolAmount; index++)
        {

            GameObject anotherProjectile = GameObject.Instantiate(projectile);
            anotherProjectile.SetActive(false);
            projectiles.Add(anotherProjectile);

        }

        for (int index = 0; index < poolAmount; index++)
        {

            GameObject anotherProjectile2 = GameObject.Instantiate(projectile2);
            anotherProjectile2.SetActive(false);
            projectiles2.Add(anotherProjectile2);

        }


    }

    public Transform enemyBarrel;
    public Transform enemyBarrel2;

    /// <summary>
    /// Scans in list order and launches the first inactive projectile from the barrel's position
    /// and rotation; with all five active, the shot is skipped.
    /// </summary>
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

    void Fire2()
    {

        for (int index = 0; index < projectiles2.Count; index++)
        {

            if (projectiles2[index].activeInHierarchy == false)
            {



                projectiles2[index].transform.position = enemyBarrel2.transform.position;

                projectiles2[index].transform.rotation = enemyBarrel2.transform.rotation;

                projectiles2[index].SetActive(true);



                return;

            }

        }

    }

        // Update is called once per frame
        void Update () {



        



    }
    void OnDisable()
    {

        // Cancels both schedules, so a disabled boss stops shooting and a later OnEnable does not
        // stack duplicates.
        CancelInvoke();


    }

    void OnEnable()
    {

        // Both share delay and rate, so the two barrels fire on the same beat.
        InvokeRepeating("Fire", time, repeatRate);
        InvokeRepeating("Fire2", time, repeatRate);
    }


    void OnTriggerEnter2D(Collider2D coll)
    {

        if (coll.gameObject.tag == "PlayerBullet")
        {


            Debug.Log("Enemy Hit...");



            gamehud.GAMEHUD.GivePoints(givenPoints);


            

        }

    }
  
}
