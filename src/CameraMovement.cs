using UnityEngine;

public class CameraMovement : MonoBehaviour {
    public GameObject BALL;
    public GameObject GRASS;
    public GameObject Diamon;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Moves only in Phase 2, at 3.1 units/s along both x and z.
        if (Ball.Phase == 2)
        {
            transform.position += new Vector3(3.1f * Time.deltaTime, 0, 3.1f*Time.deltaTime);
        }
	}
}
