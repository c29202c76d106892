/*
 * Pools poolAmount copies of a prefab. Starting time seconds after Start and then every repeatTime
 * seconds, it activates the first inactive copy at this object's position and rotation.
 */
using System.Collections.Generic;
using UnityEngine;

public class spawner : MonoBehaviour {



    public int poolAmount = 6;
    public float time = 0.2f;

    public float repeatTime = 1f;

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

        // Scheduled only after the pool is filled, so Fire always finds the list built.
        InvokeRepeating("Fire", time, repeatTime);

    }

    void Fire()
    {

        for (int index = 0; index < projectiles.Count; index++)
        {

            // When all six are active the tick is skipped, so the pool size caps how many can be
            // out at once.
            if (projectiles[index].activeInHierarchy == false)
            {



                projectiles[index].transform.position = transform.position;

                projectiles[index].transform.rotation = transform.rotation;

                projectiles[index].SetActive(true);



                return;

            }

        }

    }


    // Update is called once per frame
    void Update () {
		
	}
}
