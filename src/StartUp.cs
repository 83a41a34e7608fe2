using UnityEngine;

public class StartUp : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetInt("ReplayNumber", 1);

        // 10 is the value purchaseAds writes once ads are removed.
        if (PlayerPrefs.GetInt("noAds") != 10)
        {
            
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
