/*
 * Activates seven assigned soldier objects when a collider tagged "Player" enters this object's
 * trigger.
 */
using System;
using UnityEngine;

[Serializable()]
public class spawn : MonoBehaviour {
    
    public UnityEngine.GameObject soldier1;
    
    public UnityEngine.GameObject soldier2;
    
    public UnityEngine.GameObject soldier3;
    
    public UnityEngine.GameObject soldier4;
    
    public UnityEngine.GameObject soldier5;
    
    public UnityEngine.GameObject soldier6;
    
    public UnityEngine.GameObject soldier7;
    
    public virtual void OnTriggerEnter(Collider other) {
        // This runs on every entry, but activating objects that are already active has no further
        // effect. If any field is unassigned, the call throws and the soldiers after it stay
        // inactive.
        if ((other.tag == "Player")) {
            this.soldier1.SetActive(true);
            this.soldier2.SetActive(true);
            this.soldier3.SetActive(true);
            this.soldier4.SetActive(true);
            this.soldier5.SetActive(true);
            this.soldier6.SetActive(true);
            this.soldier7.SetActive(true);
        }
    }
}
