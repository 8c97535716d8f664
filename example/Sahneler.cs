/*
 * Registers builders for scene 0 (the menu) and scene 1 (the run) with Engine, so that Engine.Load
 * can rebuild either scene from scratch. Each builder creates its objects through Nesne, which
 * places them straight into the loaded scene. Both builders start from Ortak, which adds the same
 * tagged camera and player. Templates meant for cloning are taken out of the scene with
 * Engine.Prefab. Kur must run before any Engine.Load, because Load looks up the builder by index.
 */
using UnityEngine;

/// <summary>
/// The two scenes, built in code with the objects, tags, components and inspector values that the
/// scripts look up: 0 is the menu, 1 the run.
/// </summary>
public static class Sahneler
{
    public static void Kur()
    {
        Engine.Scene(0, Menu);
        Engine.Scene(1, Oyun);
    }

    static GameObject Nesne(string ad, float x = 0, float y = 0, string etiket = "Untagged")
    {
        var nesne = new GameObject(ad) { tag = etiket };
        nesne.transform.position = new Vector2(x, y);
        return nesne;
    }

    static hareket Ortak()
    {
        var kamera = Nesne("Main Camera", 0, 4, "MainCamera");
        kamera.AddComponent<Camera>().orthographicSize = 10;
        kamera.AddComponent<kamerahareket>();
        var oyuncu = Nesne("Player", 0, 1, "Player");
        oyuncu.AddComponent<Rigidbody2D>().gravityScale = 0;
        oyuncu.AddComponent<AudioSource>();
        oyuncu.AddComponent<BoxCollider2D>();
        var h = oyuncu.AddComponent<hareket>();
        // The player's movement script starts switched off, and the tests expect the first tap to
        // turn it on. The run scene keeps the returned reference so it can set the speed and the
        // nut template.
        h.enabled = false;
        return h;
    }

    static void Menu()
    {
        Ortak();
        var play = Nesne("butonplay");
        play.AddComponent<butonplay>().skinn = new GUISkin();
        play.AddComponent<AudioSource>();
        var karalti = Nesne("karalti");
        karalti.AddComponent<GUITexture>().color = Color.black;
        karalti.AddComponent<menukaraltisi>();
        Nesne("gameOver", 0, 20).AddComponent<gameOver>();
        Nesne("skormenu", 0, 20);
        var skor = Nesne("score");
        skor.AddComponent<GUIText>();
        var s = skor.AddComponent<score>();
        s.x1 = -2; s.y1 = 2; s.x2 = 2; s.y2 = 2; s.yaziboyutu = 10;
        var enIyi = Nesne("scorebest");
        enIyi.AddComponent<GUIText>();
        var b = enIyi.AddComponent<scorebest>();
        b.x1 = -2; b.y1 = 3; b.x2 = 2; b.y2 = 3; b.yaziboyutu = 12;
    }

    static void Oyun()
    {
        var h = Ortak();
        h.hiz = 8;
        // Prefab takes the nut out of the scene, so it serves only as a template for clones and
        // takes no part in frames or physics.
        h.ceviz = Engine.Prefab(Nesne("ceviz"));
        foreach (var x in new[] { -21.5f, 21.5f })
        {
            var agac = Nesne(x < 0 ? "agacsol" : "agacsag", x, 0, "duvar");
            // The trees have centres at ±21.5 and a width of 10, so their inner faces sit at
            // ±16.5.
            agac.AddComponent<BoxCollider2D>().size = new Vector2(10, 100);
            agac.AddComponent<duvar>();
        }
        var engel = Engine.Prefab(Nesne("engel"));
        engel.AddComponent<BoxCollider2D>();
        engel.AddComponent<Rigidbody2D>();
        engel.AddComponent<AudioSource>();
        engel.AddComponent<dalgayoket>();
        engel.AddComponent<gebert>();
        var spawner = Nesne("Spawner").AddComponent<Spawner2>();
        spawner.enabled = false;
        spawner.objeler = Dizi(engel, 30);
        spawner.objeleriki = Dizi(engel, 13);
        spawner.objeleruc = Dizi(engel, 7);
        spawner.objelerdort = Dizi(engel, 3);
        spawner.SpawnLevel1 = 20;
        spawner.SpawnLevel2 = 20;
        spawner.SpawnLevel3 = 15;
        var dokunma = Nesne("mouse");
        var kutu = dokunma.AddComponent<BoxCollider2D>();
        // This trigger box is huge, so any click near the camera lands on it and reaches the mouse
        // script.
        kutu.size = new Vector2(1000, 1000);
        kutu.isTrigger = true;
        var donmesesi = Nesne("donmesesi");
        donmesesi.AddComponent<AudioSource>();
        dokunma.AddComponent<mouse>().donmesesi = donmesesi;
        Nesne("taptolive").AddComponent<SpriteRenderer>();
        Nesne("agacsesi").AddComponent<AudioSource>();
        Nesne("zaman").AddComponent<zaman>();
        Nesne("kan", 0, -100, "Respawn");
    }

    static GameObject[] Dizi(GameObject nesne, int uzunluk)
    {
        var dizi = new GameObject[uzunluk];
        // Every slot holds the same hazard template, so each wave clones one kind of object.
        System.Array.Fill(dizi, nesne);
        return dizi;
    }
}
