/*
 * Per-level goal: Start resets the shared score, and Update loads nextLevel once the score reaches
 * endingScore. OnGUI shows the target, and while the shield is at or below 0.5 it also shows the
 * countdown to the next boost from the linked healthship.
 */
using UnityEngine;

public class scoreKeeper : MonoBehaviour {


    


    private float screenWidth = 640f;
    private float screenHeight = 1024f;

    private int currentScore;

    public int nextLevel = 0;

    public int endingScore;

    public GameObject healthyShip;

    private healthship ourHealthship;
    private bool showIT = false;

    public float currentTimer;

    void Awake()
    {

        // Cached once; healthyShip must carry a healthship component for Update to read its timer.
        ourHealthship = healthyShip.GetComponent<healthship>();

    }

    private Vector3 fuckingScale;


	void Start () {

        gamehud.GAMEHUD.score = 0;
        

    }
	
	// Update is called once per frame
	void Update () {


        // Copied each frame, so OnGUI shows the value as of the last Update.
        currentTimer = ourHealthship.healthtimer;

        currentScore = gamehud.GAMEHUD.score;

        if (currentScore >= endingScore)
        {
            Application.LoadLevel(nextLevel);

        }





    }
    void OnGUI()
    {

        // Same 640×1024 reference scaling as the HUD bars.
        fuckingScale.x = Screen.width / screenWidth;
        fuckingScale.y = Screen.height / screenHeight;
        fuckingScale.z = 1;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, fuckingScale);




        GUI.BeginGroup(new Rect(200, 120, 250, 75));

            GUI.Label(new Rect(0, 25, 500, 50), "<size=32>"
                + "CLEAR:"
                + "</size>" + "<size=32>"
                + endingScore
                + "</size>");

            GUI.EndGroup();

        if (gamehud.GAMEHUD.playerShield <= .5f)
        {

            GUI.BeginGroup(new Rect(100, 750, 250, 75));

            // One decimal place, e.g. 12.345 shows as 12.3.
            GUI.Label(new Rect(0, 25, 500, 50), "<size=24>"
                + "Next Shield Boost:"
                + "</size>" + "<size=24>"
                + currentTimer.ToString("0.0")
                + "</size>");

            GUI.EndGroup();

        }


    }




}
