/*
 * Runs a two-stage countdown. When startTimer reaches zero, the object jumps to (8, 0) and the
 * background starts scrolling down. Once the background is at or below y 0.5, the three spawners
 * are destroyed and startTimer2 starts; when it runs out, scene 2 loads.
 */
using UnityEngine;

public class TIMER_TEXT_DEBUG : MonoBehaviour {
    public float startTimer = 60f;

    public float startTimer2 = 5f;

    bool movingBackground = false;
    bool timerRunning = true;

    bool timerRunning2 = false;

    public Transform backGround;
    public GameObject spawner1;
    public GameObject spawner2;
    public GameObject spawner3;
    void Start () {

        
    }
	
	// Update is called once per frame
	void Update () {

        if (movingBackground == true)
        {

            // Moves down at 0.09 units per second, independent of frame rate through deltaTime.
            backGround.transform.Translate(Vector2.up * -.09f*Time.deltaTime);


        }



                if (timerRunning == true)
	      {


		        startTimer -= Time.deltaTime;

        }


        if (timerRunning2 == true)
        {


            startTimer2 -= Time.deltaTime;

        }


        if (startTimer <= 0)
        {

            transform.position = new Vector2(8f, 0);
            timerRunning = false;
            

            movingBackground = true;

           
        }

        if (startTimer2 <= 0)
        {

            Application.LoadLevel(2);

        }

        // This runs on every frame that y stays at or below 0.5, not just once; timerRunning2
        // simply stays true.
        if (backGround.transform.position.y <= .5f)
        {

            movingBackground = false;


            Destroy(spawner1);
            Destroy(spawner2);
            Destroy(spawner3);
            timerRunning2 = true;
        }

        

    }
   
  
}
