/*
 * Drives the game through the Engine stub, using the scenes that Sahneler builds, and checks the
 * results by reading object state and the console log. The constructor sends all console output
 * into kayit and resets the static flags and the high score. This matters because statics and
 * PlayerPrefs outlive a single test. Hazirla, Dokun and Vur are the shared steps: load the run,
 * tap once, then drop a hazard. Sayi counts how often an event was logged, so sounds, ad calls and
 * level loads can be checked as counts.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>What the game does, run through the scenes as the example builds them.</summary>
public class Isler
{
    /// <summary>
    /// This holds every Engine.Log line, such as "[1.20] AudioSource.Play Player", which Sayi then
    /// searches.
    /// </summary>
    readonly StringWriter kayit = new StringWriter();

    public Isler()
    {
        System.Console.SetOut(kayit);
        // This flag is static, so without this reset one test's game over would carry into the
        // next test.
        gameOver.oyunbitti = false;
        PlayerPrefs.SetInt("highscore", 0);
        Sahneler.Kur();
    }

    static GameObject Oyuncu => GameObject.FindWithTag("Player");
    static GameObject Bul(string ad) => GameObject.Find(ad);
    static GameObject[] Hepsi(string ad) => Engine.objects.Where(g => g.name == ad).ToArray();
    /// <summary>
    /// The match is on the end of each line, so "Play Player" counts only the player's sounds and
    /// not those of other objects whose names merely contain it.
    /// </summary>
    int Sayi(string olay) => kayit.ToString().Split('\n').Count(s => s.EndsWith(olay));

    // Loads the run with empty waves, so that no hazard falls unless the test drops one.
    static void Hazirla()
    {
        Engine.Load(1);
        var s = Bul("Spawner").GetComponent<Spawner2>();
        // Zeroing all three wave sizes means later frames spawn nothing. Run(0.1f) is 5 frames,
        // enough for every Start to run.
        s.SpawnLevel1 = s.SpawnLevel2 = s.SpawnLevel3 = 0;
        Engine.Run(0.1f);
    }

    static void Dokun()
    {
        // The point (900, 500) is the centre of the 1800×1000 screen, so it maps to the camera's
        // own position, which lies inside the 1000×1000 trigger of the mouse object. Run(0.02f) is
        // exactly one frame, which consumes the click.
        Engine.Click(900, 500);
        Engine.Run(0.02f);
    }

    // Drops a hazard on the player; the next frame kills it.
    static void Vur()
    {
        // Cloning the hazard template right on the player makes the two boxes overlap, so the next
        // frame's physics sends the collision that ends the run.
        Object.Instantiate(Bul("Spawner").GetComponent<Spawner2>().objeler[0], Oyuncu.transform.position, default);
        Engine.Run(0.02f);
    }

    [Fact]
    public void MenuKaraltisiAcilir()
    {
        Engine.Load(0);
        var doku = Bul("karalti").GetComponent<GUITexture>();
        // One second is 50 frames. Here the overlay should be part-way through fading, and after 4
        // more seconds it should be fully clear and switched off.
        Engine.Run(1);
        Assert.InRange(doku.color.a, 0.01f, 0.99f);
        Assert.True(doku.enabled);
        Engine.Run(4);
        Assert.Equal(0, doku.color.a);
        Assert.False(doku.enabled);
    }

    [Fact]
    public void EndSceneAdimAdimKarartir()
    {
        Engine.Load(0);
        Engine.Run(5);
        var karalti = Bul("karalti").GetComponent<menukaraltisi>();
        var doku = karalti.guiTexture;
        karalti.EndScene();
        Assert.True(doku.enabled);
        Assert.InRange(doku.color.a, 0.01f, 0.05f);
        Engine.Run(0.02f);
        Assert.NotNull(Bul("butonplay"));
        // This calls EndScene up to 200 times until the overlay is nearly opaque. The next frame
        // should then have loaded the run scene.
        for (int i = 0; i < 200 && doku.color.a < 0.95f; i++) karalti.EndScene();
        Engine.Run(0.02f);
        Assert.NotNull(Bul("Spawner"));
    }

    [Fact]
    public void PlayButonuGelinceOyunuBaslatir()
    {
        Engine.Load(0);
        Engine.Run(0.5f);
        // The first click comes at 0.5 s, before the button is expected to respond. The second
        // lands away from it. Neither may play the button sound or leave the menu; only the third,
        // at the button's place, should do both.
        Engine.Click(400, 850);
        Engine.Run(1.5f);
        Engine.Click(1500, 850);
        Engine.Run(0.1f);
        Assert.Equal(0, Sayi("Play butonplay"));
        Assert.NotNull(Bul("butonplay"));
        Engine.Click(400, 850);
        Engine.Run(0.1f);
        Assert.Equal(1, Sayi("Play butonplay"));
        Assert.NotNull(Bul("Spawner"));
    }

    [Fact]
    public void IlkDokunusKosuyuBaslatir()
    {
        Hazirla();
        Dokun();
        Assert.True(Bul("Spawner").GetComponent<Spawner2>().enabled);
        Assert.True(Oyuncu.GetComponent<hareket>().enabled);
        var baslama = mouse.baslamazamani;
        // The start time is the whole second in which the first tap landed.
        Assert.Equal(Mathf.FloorToInt(Time.time), baslama);
        Assert.Equal(1, Sayi("Play Player"));
        Assert.Equal(1, Sayi("admob.HideBanner"));
        // A second tap and three more seconds must not restart the timer, replay the start sound
        // or hide the banner again.
        Dokun();
        Engine.Run(3);
        Assert.Equal(baslama, mouse.baslamazamani);
        Assert.Equal(1, Sayi("Play Player"));
        Assert.Equal(1, Sayi("admob.HideBanner"));
        Assert.Equal(0, Bul("taptolive").GetComponent<SpriteRenderer>().color.a);
    }

    [Fact]
    public void HerDokunusYonuDegistirir()
    {
        Hazirla();
        Dokun();
        // After the first tap the player faces left, so scale x is -1 and the velocity is
        // negative. The next tap flips it back to the right, and each turn plays the turning sound
        // once.
        Engine.Run(0.02f);
        Assert.False(hareket.sagaBakiyor);
        Assert.Equal(-1, Oyuncu.transform.localScale.x);
        Assert.True(Oyuncu.rigidbody2D.velocity.x < 0);
        Dokun();
        Engine.Run(0.02f);
        Assert.True(hareket.sagaBakiyor);
        Assert.Equal(1, Oyuncu.transform.localScale.x);
        Assert.True(Oyuncu.rigidbody2D.velocity.x > 0);
        Assert.Equal(2, Sayi("Play donmesesi"));
    }

    [Fact]
    public void DuvardaDonerVeCevizBirakir()
    {
        Hazirla();
        Dokun();
        Engine.Run(1);
        // A speed of 8 from hiz, heading left after the first tap.
        Assert.Equal(new Vector2(-8, 0), Oyuncu.rigidbody2D.velocity);
        Donene(1);
        // The player's unit box touches the left tree once |x + 21.5| < 5 + 0.5, that is once x <
        // -16. The turn is checked at the position the movement script leaves.
        Assert.Equal(-17.2f, Oyuncu.transform.position.x);
        Assert.True(hareket.sagaBakiyor);
        Donene(2);
        Assert.Equal(17, Oyuncu.transform.position.x);
        Assert.False(hareket.sagaBakiyor);
        var cevizler = Hepsi("ceviz(Clone)").Select(c => c.transform.position.x).ToArray();
        Assert.Equal(2, cevizler.Length);
        // Each wall turn leaves one nut close to that wall's inner face at ±16.5.
        Assert.InRange(cevizler[0], -17, -16.5f);
        Assert.InRange(cevizler[1], 16.5f, 17);
    }

    // Runs frames until the player has turned at a wall n times.
    void Donene(int n)
    {
        // This is capped at 500 frames, 10 seconds, so a player that never reaches a wall fails
        // the assertion instead of looping forever.
        for (int i = 0; i < 500 && Sayi("Play agacsesi") < n; i++) Engine.Run(0.02f);
        Assert.Equal(n, Sayi("Play agacsesi"));
    }

    [Fact]
    public void KameraOyuncuyuOndenIzler()
    {
        Hazirla();
        Engine.Run(2);
        var kamera = Camera.main.transform;
        // Before any tap the camera should rest just ahead of the player at x 0.5 with z at -10.
        // After moving, it should lead the player by about one unit.
        Assert.Equal(0.5f, kamera.position.x, 2);
        Assert.Equal(-10, kamera.position.z);
        Dokun();
        Engine.Run(1.5f);
        Assert.InRange(kamera.position.x - Oyuncu.transform.position.x, 0.8f, 1.1f);
    }

    [Fact]
    public void DalgalarOnarSaniyeArayla()
    {
        Engine.Load(1);
        // The player is parked far below so that no falling hazard reaches it and ends the run
        // while the waves are counted.
        Oyuncu.transform.position = new Vector2(0, -1000);
        Dokun();
        Engine.Run(0.1f);
        var s = Bul("Spawner").GetComponent<Spawner2>();
        // The waves come 10 seconds (500 frames) apart, each in a higher band of y; the fourth
        // wave holds 3 hazards. The 0.1 slack in Dalga allows for the short fall since each wave
        // appeared.
        Dalga((int)s.SpawnLevel1, 18, 100);
        Engine.Run(10);
        Dalga((int)s.SpawnLevel2, 36, 100);
        Engine.Run(10);
        Dalga((int)s.SpawnLevel3, 54, 150);
        Engine.Run(10);
        Dalga(3, 72, 200);
    }

    static void Dalga(int sayi, float alt, float ust)
    {
        var engeller = Hepsi("engel(Clone)");
        Assert.Equal(sayi, engeller.Length);
        Assert.All(engeller, e => Assert.InRange(e.transform.position.y, alt - 0.1f, ust));
        Assert.All(engeller, e => Assert.InRange(e.transform.position.x, -16, 16));
    }

    [Fact]
    public void EngelSesiYakindaAcilirVeAsagidaSilinir()
    {
        Hazirla();
        var sablon = Bul("Spawner").GetComponent<Spawner2>().objeler[0];
        // The near clone is 2 units from the player at (0, 1) and the far one is 10 units away.
        // Only the near one should switch its sound on in the first frame.
        var yakin = Object.Instantiate(sablon, new Vector2(2, 5), default);
        var uzak = Object.Instantiate(sablon, new Vector2(10, 5), default);
        // The pitch is set between 1 and 1.2 as soon as the clone exists, and the sound starts
        // off.
        Assert.InRange(yakin.audio.pitch, 1, 1.2f);
        Assert.False(yakin.audio.enabled);
        Engine.Run(0.02f);
        Assert.True(yakin.audio.enabled);
        Assert.False(uzak.audio.enabled);
        // Moving the player close to the far hazard's x but 25 units above it must still leave
        // that hazard silent.
        Oyuncu.transform.position = new Vector2(9, 30);
        Engine.Run(1.2f);
        Assert.False(uzak.audio.enabled);
        // A hazard that has fallen below zero stays in the scene for a while and is removed within
        // the following second.
        Assert.True(yakin.transform.position.y < 0);
        Assert.Contains(yakin, Engine.objects);
        Engine.Run(1);
        Assert.DoesNotContain(yakin, Engine.objects);
    }

    [Fact]
    public void SkorKosudakiSaniyeler()
    {
        Hazirla();
        Engine.Run(3);
        Assert.Equal(0, zaman.score);
        Dokun();
        var baslama = Time.time;
        Engine.Run(4.5f);
        // The score is the difference of whole seconds, not the exact elapsed time, so a 4.5 s run
        // can score 4 or 5.
        Assert.Equal(Mathf.FloorToInt(Time.time) - Mathf.FloorToInt(baslama), zaman.score);
    }

    [Fact]
    public void CarpanEngelOyuncuyuOldurur()
    {
        Hazirla();
        Dokun();
        Vur();
        Assert.True(gameOver.oyunbitti);
        // The score script records the exact moment of death, and the same frame loads the menu.
        Assert.Equal(Time.time, score.baslamazamani);
        Assert.Equal(1, Sayi("LoadLevel 0"));
        Assert.NotNull(Bul("butonplay"));
    }

    [Fact]
    public void OyunBitincePanelGelir()
    {
        Engine.Load(0);
        Engine.Run(1);
        // The game-over panel waits at y 20 in the menu. After a death it should slide to y 4,
        // with the score panel at 1.25.
        Assert.Equal(20, Bul("gameOver").transform.position.y);
        Hazirla();
        Dokun();
        Vur();
        var oyuncu = Oyuncu;
        Engine.Run(3);
        Assert.Equal(4, Bul("gameOver").transform.position.y, 2);
        Assert.Equal(1.25f, Bul("skormenu").transform.position.y, 2);
        Assert.True(oyuncu.transform.position.y < 0);
        Assert.False(Camera.main.GetComponent<kamerahareket>().takipet);
        Assert.False(mouse.surebasladi);
        // The player's sound pitch drops to about 0.4 three seconds after death and reaches 0 by
        // 5.5 s.
        Assert.Equal(0.4f, oyuncu.audio.pitch, 1);
        Engine.Run(2.5f);
        Assert.Equal(0, oyuncu.audio.pitch);
    }

    [Fact]
    public void SkorYazisiSayarakGelir()
    {
        Hazirla();
        Dokun();
        Engine.Run(3);
        Vur();
        var skor = zaman.score;
        var yazi = Bul("score").GetComponent<GUIText>();
        Engine.Run(0.4f);
        // The score text stays empty for the first 0.4 s and then counts up from below the final
        // score, reaching it by two seconds. Meanwhile the new best is saved to PlayerPrefs.
        Assert.Equal("", yazi.text);
        Engine.Run(0.6f);
        Assert.InRange(int.Parse(yazi.text), 1, skor - 1);
        Engine.Run(1);
        Assert.Equal(skor.ToString(), yazi.text);
        // The offset (900, 500) is the centre of the 1800×1000 screen.
        Assert.Equal(new Vector2(900, 500), yazi.pixelOffset);
        Assert.Equal(skor, PlayerPrefs.GetInt("highscore"));
    }

    [Fact]
    public void DusukSkorEnIyiyiKorur()
    {
        // A best of 99 exceeds any score these short runs reach, so it must survive the run.
        PlayerPrefs.SetInt("highscore", 99);
        Hazirla();
        Dokun();
        Engine.Run(1.5f);
        Vur();
        Engine.Run(2);
        var yazi = Bul("score").GetComponent<GUIText>();
        Assert.Equal(zaman.score.ToString(), yazi.text);
        Assert.Equal(new Vector2(900, 500), yazi.pixelOffset);
        Assert.Equal(99, PlayerPrefs.GetInt("highscore"));
    }

    [Fact]
    public void EnIyiSkorIkiSaniyedeGorunur()
    {
        Hazirla();
        Dokun();
        Engine.Run(1.5f);
        Vur();
        var yazi = Bul("scorebest").GetComponent<GUIText>();
        Engine.Run(1.9f);
        Assert.Equal("", yazi.text);
        Engine.Run(0.2f);
        Assert.Equal(zaman.score.ToString(), yazi.text);
        // The best-score text appears only after 2 s, at a third of the screen height.
        Assert.Equal(new Vector2(900, 1000 / 3f), yazi.pixelOffset);
    }

    [Fact]
    public void DuvarOyuncuyuCevirir()
    {
        Hazirla();
        // Calling yonDegistir directly, with no collision at all, is enough to flip the player to
        // face left.
        Bul("agacsol").GetComponent<duvar>().yonDegistir();
        Assert.Equal(-1, Oyuncu.transform.localScale.x);
    }
}
