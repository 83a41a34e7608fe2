/*
 * Adds one to the saved "gameplayed" count each time this component starts and shows the new total
 * on its TextMesh.
 */
using UnityEngine;

public class gameplayed : MonoBehaviour
{

   
    void Start()
    {
        PlayerPrefs.SetInt("gameplayed", PlayerPrefs.GetInt("gameplayed") + 1);
        this.GetComponent<TextMesh>().text = "GAMES PLAYED: " + PlayerPrefs.GetInt("gameplayed");

    }

    // Update is called once per frame
    void Update()
    {

    }
}
