using UnityEngine;

/// <summary>
/// Placed on the exit trigger, so reaching the exit wins.
/// </summary>
public class Findgame : MonoBehaviour {

	
	// Use this for initialization
	void Start () {	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Only objects tagged "Player" trigger the "win" scene.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{if (other.tag == "Player")
  	Application.LoadLevel ("win");
	
	}
}
