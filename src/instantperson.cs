/*
 * At start, it activates one of three weapon models, chosen by the integer saved under the
 * "selecao" player preference.
 */
using System;
using UnityEngine;

[Serializable()]
public class instantperson : MonoBehaviour {
    
    public UnityEngine.GameObject M4Model;
    
    public UnityEngine.GameObject Ak47Model;
    
    public UnityEngine.GameObject G36cModel;
    
    public int selectedGun;
    
    public UnityEngine.GameObject posicao;
    
    public virtual void Start() {
        // The values 1, 2 and 3 select M4Model, Ak47Model and G36cModel. A missing key, 0, or any
        // other value activates none, and no model is ever deactivated here.
        this.selectedGun = PlayerPrefs.GetInt("selecao");
        if ((this.selectedGun == 1)) {
            this.M4Model.SetActive(true);
        }
        if ((this.selectedGun == 2)) {
            this.Ak47Model.SetActive(true);
        }
        if ((this.selectedGun == 3)) {
            this.G36cModel.SetActive(true);
        }
    }
    
    public virtual void Update() {
    }
}
