/*
 * Follows the player's x on each physics step while takipet is set, leading by 0.5 units in the
 * direction of travel; gameOver clears takipet.
 */
using UnityEngine;

public class kamerahareket : MonoBehaviour {


	private GameObject karakter;
	public bool takipet = true;


	void Awake()
	{
		karakter = GameObject.FindWithTag("Player");
	}

	void FixedUpdate()
	{
		if(takipet == true)
		{
			// Mathf.Sign returns 1 for zero, so a stopped player still gets the rightward lead.
			transform.position = Vector3.Lerp(new Vector3(transform.position.x,transform.position.y,-10f),new Vector3(karakter.transform.position.x+ Mathf.Sign(karakter.rigidbody2D.velocity.x)*0.5f,transform.position.y, -10f),0.1f);
		}
	}

}
