/*
 * Ends the run when the player hits this object. It spawns a copy of the object tagged Respawn at
 * the player, destroys the player, sets gameOver.oyunbitti, stamps score.baslamazamani for the
 * score animations and loads scene 0.
 */
using UnityEngine;

public class gebert : MonoBehaviour
{
    GameObject kan;
    GameObject karakter;
    // Use this for initialization
    void Start()
    {
        kan = GameObject.FindWithTag("Respawn");
        karakter = GameObject.FindWithTag("Player");
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        // karakter is cached in Start, so this compares by reference against that one player
        // instance.
        if (col.gameObject == karakter)
        {
            Instantiate(kan, karakter.transform.position, karakter.transform.rotation);
            Destroy(col.gameObject);
            gameOver.oyunbitti = true;
            score.baslamazamani = Time.time;
            Application.LoadLevel(0);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
