using UnityEngine;

public class autosave : MonoBehaviour {



	// Use this for initialization
	void Start () {

        // Saves as soon as the scene starts, so the gamehud singleton must already exist.
        gamehud.GAMEHUD.Save();
        
	}

}
