using UnityEngine;



public class BestScoreText : MonoBehaviour {
    public string textt;

	// Use this for initialization
	void Start () {
        // The saved best score is appended to the label text; with no "best" key stored, GetInt
        // gives 0.
        GetComponent<TextMesh>().text = textt + PlayerPrefs.GetInt("best");
	}
	
	// Update is called once per frame
	void Update () {
        // Refreshes only while Phase is 3, so a new best saved at game over shows up.
        if (Ball.Phase == 3)
        {
            GetComponent<TextMesh>().text = textt + PlayerPrefs.GetInt("best");
        }
	}
}
