/*
 * Persistent singleton bar. Update caches the scale and position each frame, and DamageTaken
 * reduces the x scale by the damage and shifts x by the fixed ourR, whatever the damage amount.
 */
using UnityEngine;

public class playerhealth : MonoBehaviour {


    public float ourR = -.00584f;

    public static playerhealth PlayerHealth;

    Vector3 ourLocalScale;

    Vector3 ourLocalReposition;

    void Awake()
    {


        if (PlayerHealth == null)
        {


            DontDestroyOnLoad(this);


            PlayerHealth = this;
        }
        else if (PlayerHealth != this)
        {


            Destroy(gameObject);
        }



    }


	// Update is called once per frame
	void Update () {

        ourLocalScale = transform.localScale;
        ourLocalReposition = transform.position;

	}

    public void DamageTaken(float damage)
    {

       



        ourLocalScale.x -= damage;
        ourLocalReposition.x += ourR;


        transform.localScale = ourLocalScale;
        transform.position = ourLocalReposition;

    }

}
