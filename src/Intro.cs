/*
 * Sets Login to 1, then loads scene index 1 after two seconds of frame time.
 */
using UnityEngine;

public class Intro : MonoBehaviour
{
    private float time;

    void Awake()
    {
    }

    void Start()
    {
        PlayerPrefs.SetInt("Login", 1);
        time = 0.0f;
    }

    void Update()
    {
        time += Time.deltaTime;
        if (time >= 2)
        {
            Application.LoadLevel(1);
            
        }
    }
}
