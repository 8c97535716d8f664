/*
 * Mirrors the player horizontally by negating the x scale of the object tagged Player, which is
 * found once in Start.
 */
using UnityEngine;

public class duvar : MonoBehaviour {


	private GameObject karakter;

	void Start()
	{
		karakter = GameObject.FindWithTag("Player");
	}

	public void yonDegistir ()
	{
		Vector3 agacoyna = karakter.transform.localScale;
		agacoyna.x *= -1;
		karakter.transform.localScale = agacoyna; 
		
	}

}
