/*
 * While Space is held, shrinks the x scale by 0.01 per frame and shifts x by ourR, so the object
 * shortens and slides sideways.
 */
using UnityEngine;

public class HEALTHDEBUG : MonoBehaviour {



    public float ourR = -.05f;


    Vector3 ourLocalScale;

    Vector3 ourLocalReposition;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Read fresh each frame; changes only take effect when written back inside the Space
        // branch.
        ourLocalScale = transform.localScale;
        ourLocalReposition = transform.position;


        if (Input.GetKey(KeyCode.Space))
        {

            ourLocalScale.x -= .01f;
            ourLocalReposition.x += ourR;


            transform.localScale = ourLocalScale;
            transform.position = ourLocalReposition;




        }

    }
}
