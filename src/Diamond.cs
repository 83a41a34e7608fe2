using UnityEngine;

public class Diamond : MonoBehaviour {
    public GameObject Particule;
    public GameObject Cifra;
	// Use this for initialization
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        transform.eulerAngles += new Vector3(0, 0, 50 * Time.deltaTime);
	}
    /// <summary>
    /// Only objects named "Ball" or "fakeball" collect the diamond.
    /// </summary>
    private void OnTriggerEnter (Collider other)
    {
            if (other.gameObject.name == "Ball" || other.gameObject.name=="fakeball")
        {
            // Read before the increment so the stored value and the label both show money+1.
            int money = PlayerPrefs.GetInt("MYMONEY");
            Sounds.playDiamond = true;
            Particule.SetActive(true);
            Cifra.SetActive(true);
            Ball.Score+=2;
            // Deactivated, not destroyed, so the object can be reused; score grows by 2 and money
            // by 1.
            gameObject.SetActive(false);
            PlayerPrefs.SetInt("MYMONEY", money+1);
            // Find returns null if no object is named "money", which would throw on the next line.
            GameObject moneyText = GameObject.Find("money");
            moneyText.GetComponent<TextMesh>().text = "x" +(money+1);
        }
    }
}
