/*
 * Acts as a click menu: on each left click it raycasts from the main camera and acts on the tag of
 * the first collider hit.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable()]
public class moregames : MonoBehaviour {
    
    public virtual void Update() {
        if (Input.GetMouseButtonDown(0)) {
            RaycastHit hit = new RaycastHit();
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Three tags each open an external store page in the system browser, and the "return"
            // tag loads "menuprincipal". Other tags and clicks that hit nothing are ignored.
            if (Physics.Raycast(ray, out hit)) {
                if ((hit.transform.tag == "ixtarel")) {
                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.IxtarelStudios.fps.shooter");
                }
                else if ((hit.transform.tag == "indiano")) {
                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.dallania.gun.shooter.armas");
                    // Also writes the tag name to the console, which only this branch does.
                    print("indiano");
                }
                else if ((hit.transform.tag == "hype")) {
                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.valmedor.super.mini.games");
                }
                else if ((hit.transform.tag == "return")) {
                    Application.LoadLevel("menuprincipal");
                }
            }
        }
    }
}
