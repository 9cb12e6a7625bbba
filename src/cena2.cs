/*
 * Starts the "enemy2" count at 33, shows it on the label each frame and loads win once bullet hits
 * bring it to zero.
 */
using UnityEngine;

public class cena2 : MonoBehaviour {

	public TextMesh inimigos;
public int inimigosrest;

	void Start () {
	PlayerPrefs.SetInt("enemy2",33);
	}
	
	// Update is called once per frame
	void Update () {
		
		inimigosrest=PlayerPrefs.GetInt("enemy2");
		inimigos.text = "Enemys: " + inimigosrest.ToString ("0");
		if(inimigosrest==0)	Application.LoadLevel("win");	
	}
}
