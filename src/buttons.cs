using UnityEngine;

public class buttons : MonoBehaviour
{
   
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Needs a collider on this object to receive the click. It plays the button sound through
    /// Sounds.
    /// </summary>
    void OnMouseDown()
    {
        // this object was clicked - do something
        Sounds.playButton = true;
    }

}
