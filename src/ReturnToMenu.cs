/*
 * As soon as it starts, it loads the "menuprincipal" scene.
 */
using System;
using UnityEngine;

[Serializable()]
public class ReturnToMenu : MonoBehaviour {
    
    public virtual void Start() {
        Application.LoadLevel("menuprincipal");
    }
}
