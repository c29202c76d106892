/*
 * Player ship: A and D move it sideways within the camera view, Space fires from a pool of
 * poolAmount projectiles, and R reloads the current scene. Start computes the allowed x range and
 * fills the pool. Update clamps the position, moves the ship, and sets the movingLeft and
 * movingRight animator flags for the frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class player : MonoBehaviour {




  public float moveSpeed = 1.0f;

    public int poolAmount = 4;

    public AudioClip shotFiredSound;



    public GameObject projectile;
    public Transform barrelPosition;

    private List<GameObject> projectiles;
    private Animator anim;
    private Vector3 bottomLeft;
    private Vector3 topRight;
    private Vector3 min;
    private Vector3 max;
    private Vector3 newPosition;
    private bool isPaused = false;

    // Use this for initialization
    void Start () {

        anim = GetComponent<Animator>();

        bottomLeft = Camera.main.ViewportToWorldPoint(Vector3.zero);
        topRight = Camera.main.ViewportToWorldPoint(new Vector3(1, 1, 0));

        // The viewport corners are inset by the sprite's half-size, so the whole sprite stays on
        // screen, not just its center.
        min = bottomLeft + GetComponent<Renderer>().bounds.extents;
        max = topRight - GetComponent<Renderer>().bounds.extents;



        projectiles = new List<GameObject>();

        for (int index = 0; index < poolAmount; index++)
        {

            GameObject anotherProjectile = GameObject.Instantiate(projectile);
            anotherProjectile.SetActive(false);
            projectiles.Add(anotherProjectile);

        }


    }

    void Fire()
    {

        for(int index = 0; index < projectiles.Count; index++)
        {

            if(projectiles[index].activeInHierarchy == false)
            {

           

                projectiles[index].transform.position = barrelPosition.transform.position;

                projectiles[index].transform.rotation = barrelPosition.transform.rotation;
                
                projectiles[index].SetActive(true);

                 // Sound plays only when a projectile was actually launched.
                 GetComponent<AudioSource>().PlayOneShot(shotFiredSound);

                return;

            }

        }

    }

    // Update is called once per frame
    void Update () {

        // Cleared every frame, so each flag stays true only while its key is held.
        anim.SetBool("movingRight", false);
        anim.SetBool("movingLeft", false);


        newPosition = transform.position;
        // Clamps the position left by last frame's move; this frame's move comes after and is
        // clamped on the next frame.
        newPosition.x = Mathf.Clamp(transform.position.x, min.x, max.x);
        transform.position = newPosition;

        if (Input.GetKey(KeyCode.A))
        {

            anim.SetBool("movingLeft", true);
            transform.Translate(Vector2.right * -moveSpeed * Time.deltaTime);

        }

        if (Input.GetKey(KeyCode.D))
        {

            anim.SetBool("movingRight", true);
            transform.Translate(Vector2.right * moveSpeed * Time.deltaTime);

        }

       

        // GetKeyDown fires once per press, so holding Space does not auto-fire; with all four
        // shots active, presses do nothing.
        if (Input.GetKeyDown(KeyCode.Space))
        {

            Fire();

        }

        if (Input.GetKeyDown(KeyCode.R))
        {

            Debug.Log("restarting...");

            Application.LoadLevel(Application.loadedLevel);

        }

        if (Input.GetKeyDown(KeyCode.P))
        {

            Debug.Log("saved...");

        }

        if (Input.GetKeyDown(KeyCode.L))
        {

            Debug.Log("loaded...");

        }



    }


}
