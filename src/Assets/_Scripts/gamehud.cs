/*
 * Persistent singleton that holds the player's energy, shield and score, draws their bars, and
 * saves and loads progress in a binary file. Awake keeps the first instance across scene loads and
 * destroys later copies, so other scripts use the static GAMEHUD field. Changes arrive through the
 * public mutators. Update refills both bars and returns to scene 0 once both are at or below zero.
 */
using UnityEngine;
using System.IO;


public class gamehud : MonoBehaviour {


    public static gamehud GAMEHUD;

    public Texture2D bgBar;
    public Texture2D fgBar;
    public Texture2D shieldBar;
    public float playerEnergy = 1f;
    public float playerShield = 1f;

    public int score = 0;
    private int currentLevel;

    private float screenWidth = 640f;
    private float screenHeight = 1024f;

    public int saveFile = 0;

    void Awake()
    {

        if (GAMEHUD == null)
        {

            GAMEHUD = this;


            DontDestroyOnLoad(this);

        }
        else if (GAMEHUD != this)
        {

            Destroy(gameObject);
        }



    }

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
        // Both must be depleted; with energy at zero but shield left, play continues.
        if ( playerEnergy <= 0 && playerShield <= 0)
        {

            playerEnergy = 1;
            playerShield = 1;

            
            Application.LoadLevel(0);

        }

	}

    private Vector3 fuckingScale;
	void OnGUI()
    {
        // Scene 0 draws no HUD; scene 1 draws the bars but skips the score below.
        if (Application.loadedLevel != 0)
        {

            // Scales GUI coordinates from a 640×1024 reference layout to the real screen, e.g. a
            // 1280×2048 screen gives a factor of 2 on both axes.
            fuckingScale.x = Screen.width / screenWidth;
            fuckingScale.y = Screen.height / screenHeight;
            fuckingScale.z = 1;
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, fuckingScale);

            //bg
            GUI.BeginGroup(new Rect(512, 115, 128, 32));
        GUI.Box(new Rect(0, 0, 128, 32), bgBar, GUIStyle.none);

        // The inner group's width clips the fill texture, so energy 0.5 reveals 64 of its 128
        // pixels; the outer group cuts off anything past its own width.
        GUI.BeginGroup(new Rect(5, 5, playerEnergy * 128, 32));
        GUI.Box(new Rect(0, 0, 128, 32), fgBar, GUIStyle.none);

            GUI.EndGroup();
        GUI.EndGroup();

            //shield
            GUI.BeginGroup(new Rect(0, 115, 128, 32));
            GUI.Box(new Rect(0, 0, 128, 32), bgBar, GUIStyle.none);

            GUI.BeginGroup(new Rect(5, 5, playerShield * 128, 32));
            GUI.Box(new Rect(0, 0, 128, 32), shieldBar, GUIStyle.none);

            GUI.EndGroup();
            GUI.EndGroup();

            if (Application.loadedLevel != 1)
            {

                GUI.BeginGroup(new Rect(200, 115, 250, 75));

                GUI.Label(new Rect(0, 0, 500, 50), "<size=32>"
                    + "POINTS:"
                    + "</size>" + "<size=32>"
                    + score.ToString()
                    + "</size>");

                GUI.EndGroup();

            }




        }



    }

    /// <summary>
    /// None of these mutators clamp, so energy and shield can rise above 1 or fall below 0.
    /// </summary>
    public void GiveHealth(float health)
    {

        playerEnergy += health;

    }

    public void RegenShield(float regen)
    {

        playerShield += regen;

    }

    public void DamageTaken(float damage)
    {
        

        playerEnergy -= damage;

    }

    public void ShieldDamage(float damage)
    {


        playerShield -= damage;

    }

    public void GivePoints(int points)
    {


        score += points;


    }

    [System.Serializable]
    class PLAYERDATA
    {

        public float PE;
        public float PS;
        public int CL;
        public int SFile;



    };

    /// <summary>
    /// File.Create overwrites any existing save; it writes float, float, int, int, and Load must
    /// read the same types in the same order or every field shifts.
    /// </summary>
    public void Save()
    {

        saveFile = 1;
        FileStream file = File.Create(Application.persistentDataPath
            + "/player.dat");
        BinaryWriter writer = new BinaryWriter(file);
        PLAYERDATA data = new PLAYERDATA();
        data.PE = playerEnergy;
        data.PS = playerShield;
        data.CL = Application.loadedLevel;
        
        data.SFile = 1;
        
        writer.Write(data.PE);
        writer.Write(data.PS);
        writer.Write(data.CL);
        writer.Write(data.SFile);
        writer.Close();

    }

    public void Load()
    {

        if (File.Exists(Application.persistentDataPath
            + "/player.dat"))
        {



            FileStream file = File.Open(Application.persistentDataPath
                + "/player.dat", FileMode.Open);
            BinaryReader reader = new BinaryReader(file);
            PLAYERDATA data = new PLAYERDATA();
            data.PE = reader.ReadSingle();
            data.PS = reader.ReadSingle();
            data.CL = reader.ReadInt32();
            data.SFile = reader.ReadInt32();
            reader.Close();
            playerEnergy = data.PE;
            playerShield = data.PS;
            saveFile = data.SFile;


            // Values are applied before the scene switch; they survive it because this object is
            // kept across scene loads.
            Application.LoadLevel(data.CL);

        }

    }


}
