/*
 * Map selection screen: a left click is raycast from the main camera and stores map 1, 2 or 3
 * under "map", moving this object to that entry's height. Play goes on to weapon selection and
 * return goes to the main menu.
 */
using UnityEngine;

public class Menuselectmap : MonoBehaviour {
	
public GameObject g36c;
public GameObject ak47;
public GameObject m4;
public GameObject g36ctxt;
public GameObject ak47txt;
public GameObject m4txt;
public GameObject g36cimg;
public GameObject m4img;
public GameObject ak47img;
public AudioClip selectSound;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Logs the stored map every frame.
		print (PlayerPrefs.GetInt("map"));
		
	if (Input.GetMouseButtonDown (0)) {

            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

            if (Physics.Raycast (ray, out hit)) {
						
                // Each branch checks its own tag, so at most one of them runs per click.
                if (hit.transform.tag == "map1") {
						float ypos=-9.1235f;
						Vector3 tempPos = transform.position;
						tempPos.y = ypos;
						transform.position = tempPos;
						audio.PlayOneShot(selectSound);
						PlayerPrefs.SetInt("map", 1);
						}
						
				if(hit.transform.tag == "map2") {
						float ypos=-19.25f;
						Vector3 tempPos = transform.position;
						tempPos.y = ypos;
						transform.position = tempPos;
						audio.PlayOneShot(selectSound);
						PlayerPrefs.SetInt("map", 2);
						}
				
				if(hit.transform.tag == "map3") {
					    float ypos=-29.328f;
						Vector3 tempPos = transform.position;
						tempPos.y = ypos;
						transform.position = tempPos;	
						audio.PlayOneShot(selectSound);
						PlayerPrefs.SetInt("map", 3);
						}
				if(hit.transform.tag == "play")
						{
						// The weapon screen reads the map stored here when play is pressed there.
						Application.LoadLevel("selecaoarma");					
						}	
						
			    if(hit.transform.tag == "return")
						{
						Application.LoadLevel("menuprincipal");					
						}					
               }
            }
		
	}
}
