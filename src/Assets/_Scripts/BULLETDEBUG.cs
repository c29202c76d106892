using UnityEngine;

public class BULLETDEBUG : MonoBehaviour {



	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        
		
	}

    /// <summary>
    /// On a player bullet hit, both objects are deactivated rather than destroyed, so their pools
    /// can reuse them.
    /// </summary>
    void OnTriggerEnter2D(Collider2D coll)
    {

        if (coll.gameObject.tag == "PlayerBullet")
        {

            Debug.Log("I was Hit...");

            this.gameObject.SetActive(false);
            coll.gameObject.SetActive(false);

        }

    }
}
