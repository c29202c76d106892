/*
 * Button handlers: Play loads scene 1, and Load restores saved progress through the shared HUD
 * singleton.
 */
using UnityEngine;

public class menu : MonoBehaviour {



    // Use this for initialization
    void Start () {
		
	}
	
    public void Play()
    {

        Application.LoadLevel(1);

    }

    public void Load()
    {


        gamehud.GAMEHUD.Load();


    }

    void Update () {



    }
}
