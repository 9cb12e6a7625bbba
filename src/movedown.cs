/*
 * Waits four seconds, then sinks the object slowly downward for five seconds and destroys it.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable()]
public class movedown : MonoBehaviour {
    
    public bool moveDown;
    
    public virtual void Start() {
        StartCoroutine(Died());
    }
    
    public virtual System.Collections.IEnumerator Died() {
        yield return new WaitForSeconds(4);
        this.moveDown = true;
        // moveDown stays true until Destroy, so the object keeps moving the whole time.
        yield return new WaitForSeconds(5);
        Destroy(this.gameObject);
    }
    
    public virtual void FixedUpdate() {
        if (this.moveDown) {
            // Inside FixedUpdate, deltaTime is the fixed step, so the object moves 0.1 units per
            // second: about 0.5 units over the five seconds.
            this.transform.position = (this.transform.position + (((Vector3.down * 0.1F) * Time.deltaTime)));
        }
    }
}
