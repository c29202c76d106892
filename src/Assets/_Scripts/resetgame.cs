using UnityEngine;

public class resetgame : MonoBehaviour {


    private float timeWave = 4.5f;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        Debug.Log(timeWave);

        timeWave -= Time.deltaTime;

        // Returns to scene 0 once 4.5 seconds have passed since this object was created.
        if (timeWave <= 0)
        {


            Application.LoadLevel(0);
            

        }

	}
}
