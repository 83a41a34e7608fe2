using UnityEngine;

public class Buttonsmenu : MonoBehaviour {
	
// Use this for initialization
	void Start () {
	
	}
	
// Update is called once per frame
	void  Update () {
	    // Rises at 20 units/s until y reaches 2.6; it can overshoot by one frame's step.
	    if (Ball.Phase == 1) {
	        if (transform.position.y < 2.6f) {
	            transform.position += new Vector3(0, 20 * Time.deltaTime, 0);

	        }
	    }
	    // From Phase 2 on it falls at 40 units/s with no lower bound.
	    if (Ball.Phase >= 2) {
	        transform.position -= new Vector3(0, 40 * Time.deltaTime, 0);
	    }
	}
}
