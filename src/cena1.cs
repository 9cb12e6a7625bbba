/*
 * Sets the "enemy1" count to 11 at start, shows it on the label each frame, and loads win once
 * bullet hits bring it to zero.
 */
using UnityEngine;

public class cena1 : MonoBehaviour {

public TextMesh inimigos;
public int inimigosrest;

	
	void Start () {
	PlayerPrefs.SetInt("enemy1",11);
	}
	
	// Update is called once per frame
	void Update () {
		
		inimigosrest=PlayerPrefs.GetInt("enemy1");
		inimigos.text = "Enemys: " + inimigosrest.ToString ("0");
		if(inimigosrest==0)	Application.LoadLevel("win");	
	}
}
