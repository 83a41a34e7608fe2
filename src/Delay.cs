using UnityEngine;

public class Delay : MonoBehaviour {
	
	public TextMesh tap;
	public float fadeSpeed = 0.01f;
	private bool fadingOut=true;
	// Use this for initialization
	void  Start () {
	    fadingOut = true;
	}
	
// Update is called once per frame
	void  Update () {
	    // Alpha steps by fadeSpeed per frame, so the speed depends on frame rate.
	    if (tap.color.a > 0 && fadingOut) {
	        tap.color -= new Color(0, 0, 0, fadeSpeed);
	        if (tap.color.a <= 0) {
	            fadingOut = false;
	        }
	    }
	    // Once alpha reaches 0 the direction flips and it fades back in until alpha reaches 1.
	    if (tap.color.a <= 1 && !fadingOut) {
	        tap.color += new Color(0, 0, 0, fadeSpeed);
	        if (tap.color.a >= 1) {
	            fadingOut = true;
	        }
	    }
	
	
	}
}
