using UnityEngine;

public class scoretext : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
      
        // Refreshes each frame only while Ball.Phase is 3. At other times the last shown score
        // stays.
        if (Ball.Phase == 3)
        {
            GetComponent<TextMesh>().text = "" + Ball.Score;
           
        }
	}
}
