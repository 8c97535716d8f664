/*
 * Spawns four waves of prefabs at random points above the play area: the first at once in Start,
 * then three more on timers. The mouse component enables this component on the first tap, and
 * Start runs then if the component began disabled.
 */
using UnityEngine;

public class Spawner2 : MonoBehaviour
{

    public GameObject[] objeler;
    public GameObject[] objeleriki;
    public GameObject[] objeleruc;
    public GameObject[] objelerdort;
    public float SpawnLevel1;
    public float SpawnLevel2;
    public float SpawnLevel3;


    void Start()
    {
        Spawnbir();
        // Each wave follows 10 seconds after the one before.
        Invoke("Spawniki", 10);
        Invoke("Spawnuc", 20);
        Invoke("Spawndort", 30);
    }

    void Spawnbir()
    {
        // SpawnLevel1 is a float compared against an int counter, so a fractional count rounds up:
        // 2.5 gives i = 0, 1, 2 and three spawns.
        for (int i = 0; i < SpawnLevel1; i++)
        {
            // The int overload of Random.Range excludes 30, so indices 0 to 29 are drawn and
            // objeler needs at least 30 entries; x stays within the ±16 bounds where hareket turns
            // the player.
            Instantiate(objeler[Random.Range(0, 30)], new Vector2(Random.Range(-16f, 16f), Random.Range(18f, 100)), transform.rotation);
        }

    }
    void Spawniki()
    {
        for (int i = 0; i < SpawnLevel2; i++)
        {
            // Indices 0 to 12 are drawn, so objeleriki needs at least 13 entries; each later wave
            // starts higher (36 here, then 54 and 72).
            Instantiate(objeleriki[Random.Range(0, 13)], new Vector2(Random.Range(-16f, 16f), Random.Range(36f, 100)), transform.rotation);
        }

    }

    void Spawnuc()
    {
        for (int i = 0; i < SpawnLevel3; i++)
        {
            Instantiate(objeleruc[Random.Range(0, 7)], new Vector2(Random.Range(-16f, 16f), Random.Range(54f, 150)), transform.rotation);
        }

    }
    void Spawndort()
    {

        // Wave four places exactly one each of the first three objelerdort entries, with the
        // widest height range, 72 to 200.
        Instantiate(objelerdort[0], new Vector2(Random.Range(-16f, 16f), Random.Range(72f, 200)), transform.rotation);
        Instantiate(objelerdort[1], new Vector2(Random.Range(-16f, 16f), Random.Range(72f, 200)), transform.rotation);
        Instantiate(objelerdort[2], new Vector2(Random.Range(-16f, 16f), Random.Range(72f, 200)), transform.rotation);
    }
}
