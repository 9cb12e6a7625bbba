using UnityEngine;

public class Bullet : MonoBehaviour {
		
	  public float velocidadebala;
	  public GameObject	blood;
	  public GameObject	posi;	
	  
	  public int inimigos1;
	  public int inimigos2;		
	  public int inimigos3;
	  public int inimigos1cur;
      public int inimigos2cur;		
	  public int inimigos3cur;
	

	// Use this for initialization
	void Start () {
		
		inimigos1=11;  
	    inimigos2=33;	
	    inimigos3=17;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		inimigos1cur=PlayerPrefs.GetInt("enemy1");
		inimigos2cur=PlayerPrefs.GetInt("enemy2");
		inimigos3cur=PlayerPrefs.GetInt("enemy3");

		// The sign is flipped again below, so the bullet moves forward at 1000 × fixedDeltaTime,
		// whatever the frame rate: 20 at the default step of 0.02 s.
		velocidadebala = -1000*Time.fixedDeltaTime;
		
	}
	
	void FixedUpdate () {
 
		rigidbody.velocity = transform.forward*-velocidadebala;
	}

	
	
	void OnTriggerEnter (Collider other)
	{
		// Any enemy hit lowers all three stored counters by one. Each level's display reads only
		// its own counter.
		if(other.tag == "enemy") {
		Destroy (this.gameObject);	
		Instantiate (blood, posi.transform.position,posi.transform.rotation);
		// Counts from the stored values read at the hit, so that hits in the same step all count.
		inimigos1=PlayerPrefs.GetInt("enemy1")-1;  
	    inimigos2=PlayerPrefs.GetInt("enemy2")-1;	
	    inimigos3=PlayerPrefs.GetInt("enemy3")-1;
		PlayerPrefs.SetInt("enemy1",inimigos1); 
		PlayerPrefs.SetInt("enemy2",inimigos2);
		PlayerPrefs.SetInt("enemy3",inimigos3);
		}
		
		if(other.tag == "muro") {
		Destroy (this.gameObject);	
		}
		
	}
	


	
}
