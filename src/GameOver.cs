/*
 * Tracks player life: each "ataque" trigger costs one point, saves it under "Life" and shows the
 * decal for one second, and at zero the gameover scene loads.
 */
using UnityEngine;
using System.Collections;

public class GameOver : MonoBehaviour {
	
	public int life = 100;
	public GameObject decal;

	// Use this for initialization
	void Start () {
		life=100;	
	}
	
	// Update is called once per frame
	void Update () {
		// Keeps life within 0 to 100 before the zero check, so a drop below zero still ends the
		// game.
		if(life>100)life=100;
		if(life<0)life=0;
		
		if(life==0)Application.LoadLevel("gameover");
		
	}
	
	void OnTriggerEnter (Collider other)
	{
		if(other.tag=="ataque")
			{life--;
			PlayerPrefs.SetInt("Life",life);
			StartCoroutine(Decal());
			}	
		
	}
	
	IEnumerator Decal()
	{
	 decal.transform.renderer.enabled=true;
	 yield return new WaitForSeconds(1);
	 decal.transform.renderer.enabled=false;
	}
	
}
