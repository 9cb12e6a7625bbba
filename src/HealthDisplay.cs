/*
 * Each frame it reads the integer saved under the "Life" player preference and shows it in
 * LifeText, prefixed with "LIFE ".
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable()]
public class HealthDisplay : MonoBehaviour {
    
    public UnityEngine.TextMesh LifeText;
    
    public int currentLife;
    
    public virtual void Update() {
        // A missing key reads as 0, so the display shows "LIFE 0" until the value is saved.
        this.currentLife = PlayerPrefs.GetInt("Life");
        this.LifeText.text = RuntimeServices.op_Addition("LIFE ", this.currentLife.ToString("0"));
    }
}
