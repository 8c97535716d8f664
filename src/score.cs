/*
 * Displays the final score as a GUIText placed by screen fractions. After game over it slides from
 * the (x1, y1) position to the (x2, y2) position plus the golge offset over ekranagelmesuresi
 * seconds, timed from score.baslamazamani. It then counts the shown number up from 0.
 */
using UnityEngine;

public class score : MonoBehaviour {


	public float x1, y1, x2;
	public int golge;
	private float skor;
    public static float baslamazamani;
	public float y2 = 1f;
	public int yaziboyutu =1;
	public float ekranagelmesuresi = 1f; 
	// Use this for initialization
	void Start ()
	{

		// x1 and y1 divide the screen size, so x1 = 4 puts the text a quarter of the way across.
		guiText.pixelOffset = new Vector2 (Screen.width / x1 , Screen.height / y1);

	} 

	// Update is called once per frame
	void Update ()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first positive score is saved.
		// After saving, this condition fails and the else branch continues the same movement.
		if(gameOver.oyunbitti && zaman.score > PlayerPrefs.GetInt("highscore"))
		{
			PlayerPrefs.SetInt("highscore",zaman.score);
			guiText.pixelOffset = Vector2.Lerp(new Vector2 (Screen.width / x1 +golge, Screen.height / y1 +golge), new Vector2 (Screen.width / x2 +golge, Screen.height / y2 +golge),(Time.time - baslamazamani)/ ekranagelmesuresi);
		}else if(gameOver.oyunbitti==true)
		{
		guiText.pixelOffset = Vector2.Lerp(new Vector2 (Screen.width / x1 +golge, Screen.height / y1 +golge), new Vector2 (Screen.width / x2 +golge, Screen.height / y2 +golge),(Time.time - baslamazamani)/ ekranagelmesuresi);
		}
        if (gameOver.oyunbitti == true && Time.time - baslamazamani >= 0.5f)
        {
            // The number counts up over one second after a 0.5 s delay: with a score of 40, at
            // 0.75 s t is 0.25 and 10 is shown; Mathf.Lerp clamps t.
            skor = Mathf.Lerp(0f, zaman.score, (Time.time - baslamazamani - 0.5f));
            guiText.text = "" + Mathf.FloorToInt(skor);
        }
	}

	void OnGUI()
	{		
		// Font size is the screen height divided by yaziboyutu, for example 1080 / 10 = 108
		// pixels.
		guiText.fontSize = Screen.height / (yaziboyutu);
	}
}
