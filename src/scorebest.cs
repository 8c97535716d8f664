/*
 * Shows the saved high score as a GUIText. It starts at the (x1, y1) screen fraction. Once the
 * game is over and two seconds have passed since score.baslamazamani, it jumps to the (x2, y2)
 * position plus golge and shows the PlayerPrefs highscore that score writes.
 */
using UnityEngine;

public class scorebest : MonoBehaviour
{
    public float x1, y1, x2;
    public int golge;
    public float y2 = 1f;

    public int yaziboyutu = 1;
    // Use this for initialization
    void Start()
    {
        guiText.pixelOffset = new Vector2(Screen.width / x1, Screen.height / y1);

    }

    // Update is called once per frame
    void Update()
    {
        if (gameOver.oyunbitti && Time.time - score.baslamazamani >= 2)
        {
            guiText.pixelOffset = new Vector2(Screen.width / x2 + golge, Screen.height / y2 + golge);
            guiText.text = "" + PlayerPrefs.GetInt("highscore");
        }
    }

    void OnGUI()
    {
        // Same rule as in score: the screen height divided by yaziboyutu.
        guiText.fontSize = Screen.height / (yaziboyutu);
    }
}
