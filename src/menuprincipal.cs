/*
 * Turns left clicks into scene changes by raycasting from the main camera through the cursor and
 * reading the tag of the object hit.
 */
using System;
using UnityEngine;

[Serializable()]
public class menuprincipal : MonoBehaviour {
    
    public virtual void Start() {
    }
    
    public virtual void Update() {
        if (Input.GetMouseButtonDown(0)) {
            RaycastHit hit = new RaycastHit();
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Only the nearest collider counts. A hit with any other tag does nothing.
            if (Physics.Raycast(ray, out hit)) {
                if ((hit.transform.tag == "startgame")) {
                    Application.LoadLevel("selecaomapa");
                }
                else if ((hit.transform.tag == "moregames")) {
                    Application.LoadLevel("moregames");
                }
            }
        }
    }
}
