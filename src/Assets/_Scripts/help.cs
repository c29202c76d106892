using UnityEngine;

public class help : MonoBehaviour {


    public float timer = 1f;
    public int limit = 3;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        Debug.Log(limit);


        // limit is not changed in this class, so this branch runs only if the Inspector sets it
        // negative.
        if (limit < 0)
        {

            Debug.Log("NO MORE HELP");

        }

    }

    

}
