using UnityEngine;
using System;

[System.Serializable]
public class ataque : MonoBehaviour {

	public float velocidadebala;
	public GameObject blood;
	public GameObject posi;
	
	// Use this for initialization
	public virtual void Start () {

	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Overwritten every frame with the same value, whatever the frame rate: -20 at the default step of 0.02 s.
		velocidadebala = -1000 * Time.fixedDeltaTime;
	}
	public virtual void FixedUpdate () {
		// Negating the negative value moves the projectile along its forward direction.
		rigidbody.velocity = transform.forward * -velocidadebala;
	}

	public virtual void OnTriggerEnter ( Collider other  ){
		if (other.tag == "muro")
			Destroy(gameObject); 
	}


}
