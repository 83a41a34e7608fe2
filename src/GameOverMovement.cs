/*
 * In phase 3, slides the object left at 40 units per second until its local x reaches Limit, then
 * snaps it to Limit.
 */
using UnityEngine;

public class GameOverMovement : MonoBehaviour {
	
	public float Limit = 0;
	// Use this for initialization
	void  Start () {
		
	}
	
	// Update is called once per frame
	void  Update () {
		if (transform.localPosition.x >Limit && Ball.Phase==3) {
			transform.localPosition -= new Vector3 (40*Time.deltaTime,0,0);
		}
		if (transform.localPosition.x < Limit && Ball.Phase==3) {
			transform.localPosition = new Vector3(Limit,transform.localPosition.y,transform.localPosition.z);
			if (this.gameObject.name=="Last") {
				// The object named Last freezes the game once it lands.
				Time.timeScale= 0;
			}


		}
	}
	
	void OnGUI(){
		}	

}
