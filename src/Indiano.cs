/*
 * Shows this scene for two seconds after it starts, then loads the main menu.
 */
using UnityEngine;
using System.Collections;

public class Indiano : MonoBehaviour {
	// Use this for initialization
	void Start () {
		StartCoroutine(Indian());
	}
	
	IEnumerator  Indian()
	{
	yield return new WaitForSeconds (2);
	Application.LoadLevel("menuprincipal");
	}
}
