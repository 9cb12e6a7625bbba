/*
 * Weapon selection screen: each frame it resets the stored life to 100 and reads the chosen map. A
 * left click is raycast from the main camera and picks a weapon, starts the level for that map, or
 * goes back to map selection.
 */
using UnityEngine;

public class Menuselect : MonoBehaviour {
	
public GameObject g36c;
public GameObject ak47;
public GameObject m4;
public GameObject g36ctxt;
public GameObject ak47txt;
public GameObject m4txt;
public GameObject g36cimg;
public GameObject m4img;
public GameObject ak47img;
public int mapa;
public AudioClip selectSound;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		PlayerPrefs.SetInt("Life",100);
		mapa=PlayerPrefs.GetInt("map");
		print (mapa);
		
	if (Input.GetMouseButtonDown (0)) {

            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

            if (Physics.Raycast (ray, out hit)) {
						
                if (hit.transform.tag == "m4") {
						// Moves this object to the chosen entry's height; m4 stores selecao 1,
						// ak47 stores 2 and g36c stores 3.
						float ypos=-9.1235f;
						Vector3 tempPos = transform.position;
						tempPos.y = ypos;
						transform.position = tempPos;
						audio.PlayOneShot(selectSound);
						PlayerPrefs.SetInt("selecao", 1);
						}
						
				if(hit.transform.tag == "ak47") {
						float ypos=-19.25f;
						Vector3 tempPos = transform.position;
						tempPos.y = ypos;
						transform.position = tempPos;
						audio.PlayOneShot(selectSound);
						PlayerPrefs.SetInt("selecao", 2);
						}
				
				if(hit.transform.tag == "g36c") {
					    float ypos=-29.328f;
						Vector3 tempPos = transform.position;
						tempPos.y = ypos;
						transform.position = tempPos;	
						audio.PlayOneShot(selectSound);
						PlayerPrefs.SetInt("selecao", 3);
						}
				if(hit.transform.tag == "play")
						{
						// Maps 1 to 3 each pick their own loading scene; with no stored map GetInt
						// gives 0 and play does nothing.
						if(mapa==1)Application.LoadLevel("loading");
						if(mapa==2)Application.LoadLevel("loading2");
						if(mapa==3)Application.LoadLevel("loading3");					
						}	
						
			    if(hit.transform.tag == "return")
						{
						// Return leads back to the map selection screen.
						Application.LoadLevel("selecaomapa");					
						}							 
				
               }
            }
		
	}
}
