using UnityEngine;

public class SceneEnd : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Sends the player to the main menu as soon as this scene starts.
		Application.LoadLevel("menuprincipal");
	}
}
