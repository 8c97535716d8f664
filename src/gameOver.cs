/*
 * Runs the game-over sequence every frame while the static oyunbitti flag, set by gebert, is true.
 * It stops the player's movement script and the camera follow, eases this object and skormenu
 * under the camera, and fades out the player's sound.
 */
using UnityEngine;

public class gameOver : MonoBehaviour
{

    public static bool oyunbitti = false;
    float sesicinsayac = 0;

    void Update()
    {
        if (oyunbitti)
        {
            GameObject.FindWithTag("Player").GetComponent<hareket>().enabled = false;
            // A Lerp factor of 0.1 per frame covers a tenth of the remaining distance each frame,
            // so the approach slows down and depends on the frame rate.
            transform.position = Vector2.Lerp(new Vector2(Camera.main.transform.position.x, transform.position.y), new Vector2(Camera.main.transform.position.x, 4), 0.1f);
            GameObject.Find("skormenu").transform.position = Vector2.Lerp(new Vector2(Camera.main.transform.position.x, GameObject.Find("skormenu").transform.position.y), new Vector2(Camera.main.transform.position.x, 1.25f), 0.1f);
            Camera.main.GetComponent<kamerahareket>().takipet = false;
            GameObject.FindWithTag("Player").rigidbody2D.AddForce(new Vector2(0, -1));
            mouse.surebasladi = false;
            sesicinsayac += Time.deltaTime;
            // Pitch falls linearly from 1 to 0 over five seconds, for example 0.5 at 2.5 s;
            // Mathf.Lerp clamps t, so the pitch stays at 0 afterwards.
            GameObject.FindWithTag("Player").audio.pitch = Mathf.Lerp(1f, 0, sesicinsayac / 5);
        }
    }

}
