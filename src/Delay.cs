using UnityEngine;

public class Delay : MonoBehaviour {
	
	public TextMesh tap;
	public float fadeSpeed = 0.01f;
	private bool flag=true;
	// Use this for initialization
	void  Start () {
	    flag = true;
	}
	
// Update is called once per frame
	void  Update () {
	    // flag true means fading out; alpha steps by fadeSpeed per frame, so the speed depends on
	    // frame rate.
	    if (tap.color.a > 0 && flag) {
	        tap.color -= new Color(0, 0, 0, fadeSpeed);
	        if (tap.color.a <= 0) {
	            flag = false;
	        }
	    }
	    // Once alpha reaches 0 the direction flips and it fades back in until alpha reaches 1.
	    if (tap.color.a <= 1 && !flag) {
	        tap.color += new Color(0, 0, 0, fadeSpeed);
	        if (tap.color.a >= 1) {
	            flag = true;
	        }
	    }
	
	
	}
}
