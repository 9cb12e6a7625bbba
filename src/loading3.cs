/*
 * As soon as it starts, it loads the "scene3" scene.
 */
using System;
using UnityEngine;

[Serializable()]
public class loading3 : MonoBehaviour {
    
    public virtual void Start() {
        Application.LoadLevel("scene3");
    }
}
