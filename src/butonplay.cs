/*
 * Draws a skinned, label-less button that slides in from off-screen left one second after load.
 * When pressed, it plays this object's sound and loads scene 1.
 */
using UnityEngine;

public class butonplay : MonoBehaviour {

    private hareketligui hg1;
    public GUISkin skinn;

    void Awake()
    {
        // Rects are screen fractions: on an 1800-pixel-wide screen the start x is -1000 and the
        // target x is 150, and the width grows from 500 to 600 over a 0.5 s animation.
        hg1 = new hareketligui(new Rect((Screen.width * -10) / 18, (Screen.height * 13) / 16, (Screen.width * 5) / 18, (Screen.height * 2.8f) / 32), new Rect((Screen.width * 1.5f) / 18, (Screen.height * 13) / 16, (Screen.width * 6) / 18, (Screen.height * 2.8f) / 32), .5f);
        Invoke("animbasla", 1);
    }
    void animbasla()
    {
        hg1.AnimasyonuBaslat();
    }

    void OnGUI()
    {
        GUI.skin = skinn;
        if (GUI.Button(hg1.GetRect(), string.Empty))
        {
            audio.Play();
            Application.LoadLevel(1);
        }

    }

}
