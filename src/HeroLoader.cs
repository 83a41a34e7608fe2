using UnityEngine;

public class HeroLoader : MonoBehaviour {
	/// <summary>
	/// Assigned in the editor; nothing here uses it yet.
	/// </summary>
	public GameObject hero;
	// Use this for initialization
	void Start () {
	}	

	
	// Update is called once per frame
	void Update () 
	{
	}

}
