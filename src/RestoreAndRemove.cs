/*
 * In phase 1 the object rises to y 7 while the static activated flag is set, and otherwise sinks
 * to -10. From phase 2 on it keeps falling.
 */
using UnityEngine;

public class RestoreAndRemove : MonoBehaviour {
	
	// Use this for initialization
	
	public static bool activated;
	void  Start () {
			// Each instance's Start clears the flag that all instances share.
			activated = false;

	}
	
	// Update is called once per frame
	void  Update () {
		if (Ball.Phase == 1 && activated ) {
			if (transform.position.y <7) {
				transform.position += new Vector3 (0, 20*Time.deltaTime, 0);
			}
						
		}
		if (Ball.Phase == 1 && !activated) {
			if (transform.position.y >-10) {
				transform.position -= new Vector3 (0, 20*Time.deltaTime, 0);
			}
		}
		if (Ball.Phase >= 2){
			transform.position -= new Vector3 (0, 40*Time.deltaTime, 0);
		}
	}
}
