using UnityEngine;

public class zaman : MonoBehaviour
{

    public static int score;

    void Update()
    {
        // Whole seconds since the first tap, while the run goes.
        if (mouse.surebasladi)
            score = Mathf.FloorToInt(Time.time) - mouse.baslamazamani;
    }
}
