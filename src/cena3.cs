/*
 * Starts the "enemy3" count at 15, shows it on the label each frame and loads win once bullet hits
 * bring it to zero.
 */
using UnityEngine;

public class cena3 : MonoBehaviour {

public TextMesh inimigos;
public int inimigosrest;

	void Start () {
	PlayerPrefs.SetInt("enemy3",15);
	}
	
	// Update is called once per frame
	void Update () {
		
		inimigosrest=PlayerPrefs.GetInt("enemy3");
		inimigos.text = "Enemys: " + inimigosrest.ToString ("0");
		if(inimigosrest==0)	Application.LoadLevel("win");	
	}
}
