/*
 * Switches on this object's sound when it comes within 2.5 units of the player horizontally,
 * unless it was ever farther away first, and destroys it after it falls below y = 0.
 */
using UnityEngine;

public class dalgayoket : MonoBehaviour {

	 private int sayac;

	void Awake()
	{
		sayac = 0;
		audio.enabled = false;
		// Each instance gets its own pitch between 1 and 1.2.
		audio.pitch = Random.Range(1f, 1.2f);
	}
	void Update () {
		if(transform.position.x - GameObject.FindWithTag("Player").transform.position.x > 2.5f|| transform.position.x - GameObject.FindWithTag("Player").transform.position.x <-2.5f)
		{
			// sayac latches to 1 and is never reset, so an object that was once far away stays
			// silent even when it later comes close.
			sayac = 1;
		}
		if(sayac == 0)
		{
			if(transform.position.x - GameObject.FindWithTag("Player").transform.position.x < 2.5f)
			{
				if(transform.position.x - GameObject.FindWithTag("Player").transform.position.x > -2.5f)
				{
				audio.enabled = true;
				}
			}
		}
		if(transform.position.y < 0)
		{
			// Destroy is delayed by one second and is requested again every frame while y stays
			// below 0.
			Destroy(gameObject, 1);
		}
	}
}
