using UnityEngine;

public class Cifra : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    // Floats up 1 unit/s and destroys itself once y passes 6.
	    transform.position += new Vector3(0,1*Time.deltaTime,0);
        if(transform.position.y > 6)
            Destroy(this.gameObject);
	}
}
