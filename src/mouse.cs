/*
 * Handles taps on this object. The first tap of a run enables the spawner and the player's
 * movement, records the start second, plays the player's sound, starts fading the taptolive prompt
 * and hides the banner. Every tap, including the first, reverses the player. The static
 * surebasladi marks that the run has started, and gameOver clears it.
 */
using UnityEngine;

public class mouse : MonoBehaviour
{
    bool soldur = false;
    public GameObject donmesesi;
    GameObject karakter;
    public static bool surebasladi = false;
    public static int baslamazamani;

    void Awake()
    {
        // Resets the run state, so each scene load begins with a score of 0 and waits for the
        // first tap.
        zaman.score = 0;
        surebasladi = false;
    }

    // Use this for initialization
    void Start()
    {
        karakter = GameObject.FindWithTag("Player");

    }

    // Update is called once per frame
    void Update()
    {
        // The prompt is kept 1.2 units above the camera centre every frame, even after it has
        // faded.
        GameObject.Find("taptolive").transform.position = new Vector2(Camera.main.transform.position.x, Camera.main.transform.position.y + 1.2f);
        if (soldur == true)
        {
            // Each frame the colour moves 3 × deltaTime of the remaining way to transparent, so
            // alpha shrinks by a fraction each frame rather than linearly.
            GameObject.Find("taptolive").GetComponent<SpriteRenderer>().color = Color.Lerp(GameObject.Find("taptolive").GetComponent<SpriteRenderer>().color, Color.clear, 3 * Time.deltaTime);
        }
        // Once alpha is at or below 0.005, it snaps to fully clear.
        if (GameObject.Find("taptolive").GetComponent<SpriteRenderer>().color.a <= 0.005f)
        {
            GameObject.Find("taptolive").GetComponent<SpriteRenderer>().color = Color.clear;
        }
    }

    void OnMouseDown()
    {
        if (surebasladi == false)
        {

            GameObject.Find("Spawner").GetComponent<Spawner2>().enabled = true;
            GameObject.FindWithTag("Player").GetComponent<hareket>().enabled = true;
            // Stored as whole seconds, so 12.8 s becomes 12.
            baslamazamani = Mathf.FloorToInt(Time.time);
            GameObject.FindWithTag("Player").audio.Play();
            soldur = true;
            reklam.admob.HideBanner();
            surebasladi = true;
        }
        // Toggling the shared direction here makes hareket's FixedUpdate reverse the velocity on
        // the next physics step, and yonDegistir mirrors the sprite to match.
        if (hareket.sagaBakiyor == true)
        {
            hareket.sagaBakiyor = false;
            yonDegistir();
        }
        else if (hareket.sagaBakiyor == false)
        {

            hareket.sagaBakiyor = true;
            yonDegistir();
        }

    }


    public void yonDegistir()
    {
        Vector3 agacoyna = karakter.transform.localScale;
        agacoyna.x *= -1;
        karakter.transform.localScale = agacoyna;
        donmesesi.audio.Play();
    }
}
