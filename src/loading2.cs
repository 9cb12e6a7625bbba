/*
 * As soon as it starts, it loads the "scene2" scene.
 */
using System;
using UnityEngine;

[Serializable()]
public class loading2 : MonoBehaviour {
    
    public virtual void Start() {
        Application.LoadLevel("scene2");
    }
}
