/*
 * Moves the player horizontally at a constant speed and turns it around at the side walls. The
 * static sagaBakiyor holds the direction: FixedUpdate turns it into velocity, while wall contacts
 * and mouse taps toggle it. Every toggle is paired with one negation of the x scale, so the sprite
 * faces the way it moves. Each wall turn snaps the player just outside the wall, drops a ceviz
 * prefab there and plays the agacsesi sound.
 */
using UnityEngine;

public class hareket : MonoBehaviour
{

    public float hiz;
    public GameObject ceviz;
    public static bool sagaBakiyor = true;

    void Awake()
    {
        // A static keeps its value across scene loads, so it is reset here so that each scene
        // starts facing right.
        sagaBakiyor = true;
    }
    void dondur()
    {
        Vector3 agacoyna = transform.localScale;
        agacoyna.x *= -1;
        transform.localScale = agacoyna;
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        // For trigger contacts only the left-wall turn is handled; the collision handler below
        // covers both walls.
        if (col.gameObject.tag == "duvar")
        {
            if (sagaBakiyor == false)
            {
                if (transform.position.x < -16)
                {
                    transform.position = new Vector2(-17.2f, transform.position.y);
                    sagaBakiyor = true;
                    dondur();
                    Instantiate(ceviz, new Vector2(Random.Range(-17, -16.5f), 1.15f), transform.rotation);
                    GameObject.Find("agacsesi").audio.Play();
                }
            }
        }
    }
    void OnCollisionEnter2D(Collision2D col)
    {

        if (col.gameObject.tag == "duvar")
        {
            // A turn also requires the player to be beyond ±16 and moving toward that wall, so a
            // contact just after turning does not flip the player back.
            if (sagaBakiyor == true)
            {
                if (transform.position.x > 16)
                {
                    // The player is snapped to 17 on the right but -17.2 on the left; the ceviz
                    // lands between 16.5 and 17 at height 1.15.
                    transform.position = new Vector2(17f, transform.position.y);
                    dondur();
                    Instantiate(ceviz, new Vector2(Random.Range(16.5f, 17), 1.15f), transform.rotation);

                    sagaBakiyor = false;
                    GameObject.Find("agacsesi").audio.Play();
                }
            }
            else if (sagaBakiyor == false)
            {
                if (transform.position.x < -16)
                {
                    transform.position = new Vector2(-17.2f, transform.position.y);
                    sagaBakiyor = true;
                    dondur();
                    Instantiate(ceviz, new Vector2(Random.Range(-17, -16.5f), 1.15f), transform.rotation);
                    GameObject.Find("agacsesi").audio.Play();
                }
            }

        }
    }


    void FixedUpdate()
    {

        if (sagaBakiyor == true)
        {
            // Velocity is overwritten on every physics step, which zeroes any vertical motion
            // while this component is enabled; gameOver disables the component, which lets its
            // downward force act.
            rigidbody2D.velocity = new Vector2(hiz, 0f);
        }
        else if (sagaBakiyor == false)
        {
            rigidbody2D.velocity = new Vector2(-1 * hiz, 0f);
        }
    }

}
