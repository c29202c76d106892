using UnityEngine;

public class scorehelp : MonoBehaviour {


	// Use this for initialization
	void Start () {

        // Adds 2 points every second from start. A shield below 0.5 is raised to 0.8.
        InvokeRepeating("ADDONE", 0f, 1f);

        if (gamehud.GAMEHUD.playerShield < .5f)
        {

            gamehud.GAMEHUD.playerShield = .8f;

        }



    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void ADDONE()
    {

        gamehud.GAMEHUD.score += 2;


    }
}
