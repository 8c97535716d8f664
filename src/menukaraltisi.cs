using UnityEngine;

public class menukaraltisi : MonoBehaviour
{

    public float solmaHizi = 1.5f;              // How fast the screen fades.


    private bool sceneStarting;                      // Whether or not the scene is still fading in.

    void Start()
    {
		// The inset starts 10 px past the left and bottom edges to cover rounding at the borders.
		guiTexture.pixelInset = new Rect(-10, -10, (Screen.width+10), (Screen.height+10));
        sceneStarting = true;
    }
    void FadeToClear()
    {
        // Lerp the colour of the texture between itself and transparent.
        guiTexture.color = Color.Lerp(guiTexture.color, Color.clear, solmaHizi * Time.deltaTime);
    }
    void FadeToBlack()
    {
        // Lerp the colour of the texture between itself and black.
        guiTexture.color = Color.Lerp(guiTexture.color, Color.black, solmaHizi * Time.deltaTime);
    }

    // Update is called once per frame
    void Update()
    {
        // If the scene is starting...
        if (sceneStarting)
            // ... call the StartScene function.
            StartScene();
    }
    void StartScene()
    {
        FadeToClear();

        // If the texture is almost clear...
        if (guiTexture.color.a <= 0.001f)
        {
            // ... set the colour to clear and disable the GUITexture.
            guiTexture.color = Color.clear;
            // Disabled once clear so it no longer draws over the menu.
            guiTexture.enabled = false;

            // The scene is no longer starting.
            sceneStarting = false;
        }
    }


    /// <summary>
    /// Each call moves only one step toward black. It must run every frame until alpha reaches
    /// 0.95, and only then does scene 1 load.
    /// </summary>
    public void EndScene()
    {
        guiTexture.enabled = true;
        FadeToBlack();
        if (guiTexture.color.a >= 0.95f)
            Application.LoadLevel(1);

    }

}
