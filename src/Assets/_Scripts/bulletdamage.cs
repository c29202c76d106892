/*
 * On touching an object tagged Player, damages the shield through the HUD while any shield
 * remains, otherwise health. It then deactivates itself rather than being destroyed, so it can be
 * reused.
 */
using UnityEngine;

public class bulletdamage : MonoBehaviour {



    public float healthDamage = 0;
    public float shieldDamage = 0;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D coll)
    {

        if (coll.gameObject.tag == "Player")
        {

            if (gamehud.GAMEHUD.playerShield > 0)
            {

                gamehud.GAMEHUD.ShieldDamage(shieldDamage);

            }
            else
            {


            gamehud.GAMEHUD.DamageTaken(healthDamage);

            }

            this.gameObject.SetActive(false);

        }



    }
}
