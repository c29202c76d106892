using UnityEngine;

public class TEXTURE_DEBUG : MonoBehaviour {


    public Texture2D[] avoidAsteroid;


    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnGUI()
    {

        // Only the first texture is drawn, at a fixed pixel rect, so the array needs at least one
        // element.
        GUI.DrawTexture(new Rect(180, 350, 240, 120), avoidAsteroid[0]);




    }

}
