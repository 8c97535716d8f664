/*
 * Plain class, not a component, that animates a GUI Rect from a start rect to a target rect.
 * Before AnimasyonuBaslat is called, GetRect returns the start rect. While moving, GetRect
 * interpolates each field through GetFunction, and once GetFunction reaches the target it flags
 * the animation finished, so calls after the move return the target.
 */
using UnityEngine;


public class hareketligui {


    Rect baslangic;
    Rect hedef;
    float time;
    bool hareketEdiyor;
    bool animasyonbitti;
    float baslamaZamani;

    public hareketligui()
    { }

    public hareketligui(Rect baslangic, Rect hedef, float time)
    {
        this.baslangic = baslangic;
        this.hedef = hedef;
        this.time = time;

    }

	public Rect GetRect () {
        if (!hareketEdiyor)
        {
            if (animasyonbitti)
                return hedef;

            return baslangic;
        }

        // The moving flag is cleared only by a call made after the duration has passed; that call
        // still interpolates and so yields the target.
        if (Time.time > baslamaZamani + time)
            hareketEdiyor = false;

        return new Rect(GetFunction(hedef.x, baslangic.x), GetFunction(hedef.y, baslangic.y), 
            GetFunction(hedef.width, baslangic.width), GetFunction(hedef.height, baslangic.height));
	}

    public void AnimasyonuBaslat()
    {
        hareketEdiyor = true;
        baslamaZamani = Time.time;
    }
    /// <summary>
    /// The value reaches endValue at the halfway point: with time 0.5 the button arrives after
    /// 0.25 s, and endValue is held from then on.
    /// </summary>
    float GetFunction(float endValue, float startValue)
    {
        float deger = (Time.time - baslamaZamani) / time;
        // The motion is linear over the first half: with start x -1000, target 150 and time 0.5,
        // at 0.125 s deger is 0.25 and x is -1000 + 1150 × 0.5 = -425.
        if (deger < .5f)
            return startValue - (startValue - endValue) * deger * 2;
        else
        {
            animasyonbitti = true;
            return endValue;
        }
    }
}
