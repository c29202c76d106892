/*
 * Counts healthtimer down; each time it passes zero, restores 0.5 shield if the shield is at or
 * below 0.5, then adds resetTime so leftover time carries over.
 */
using UnityEngine;

public class healthship : MonoBehaviour {



    public float healthtimer = 30f;
    public float resetTime = 30f;
    void Reset()
    {

        healthtimer = resetTime;
    }


	// Update is called once per frame
	void Update () {


        healthtimer -= Time.deltaTime;

        if (healthtimer < 0f)
        {

            if (gamehud.GAMEHUD.playerShield <= .5f)
            {

                gamehud.GAMEHUD.RegenShield(.5f);


            }

            healthtimer += resetTime;

        }



    }

}
