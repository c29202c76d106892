/*
 * Starting startTime seconds after Start, and every repeatTime seconds after that, moves the
 * object to a random x between minRange and maxRange, keeping its y.
 */
using UnityEngine;

public class randomspawnlocation : MonoBehaviour {


    public float minRange = -1.00f;

    public float maxRange = 1.00f;



    public float startTime = 1.00f;
    public float repeatTime = 1.00f;

    // Use this for initialization
    void Start () {


        InvokeRepeating("newSpawnLocation", startTime, repeatTime);

    }

    void newSpawnLocation()
    {

        transform.position = new Vector2(Random.Range(minRange, maxRange), transform.position.y);


    }
}
