/*
 * When a collider tagged "bala" enters, spawns the explosion at the position object's pose and
 * removes this enemy.
 */
using UnityEngine;

public class EnemyDeath : MonoBehaviour {
	
	public GameObject explosionEffect;
	public GameObject positionenemy;
	
	
	void OnTriggerEnter (Collider other)
	{
		if(other.tag == "bala" )	{
			Instantiate (explosionEffect,positionenemy.transform.position,positionenemy.transform.rotation);
			Destroy (this.gameObject);	
			
		}
	
	}
}
