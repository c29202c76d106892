using UnityEngine;

public class score : MonoBehaviour {


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnGUI()
    {

        // Placed by screen fractions, so the label follows the resolution without a GUI matrix.
        GUI.Label(new Rect(Screen.width * .5f, Screen.height * .2f, Screen.width * .4f, Screen.height * .28f), "Oi World");

    }


}
