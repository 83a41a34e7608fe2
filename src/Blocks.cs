using UnityEngine;

public class Blocks : MonoBehaviour {

	private bool	down;
	private float	TimpAuxDistrugere; 

	public	GameObject	Diamond;

	// Use this for initialization
	void Start () {
	
		down = false;
		// roll is 0 to 4, so one block in five shows a diamond.
		int roll = Random.Range (0, 5);

		if (roll == 3) {

			Diamond.SetActive(true);			
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		// Each live block adds to this every frame.
		if (Ball.Tranzistor < 1)
			Ball.Tranzistor += 0.0001f;

		if (down == true) {

			if (transform.position.y > 0.2)
				transform.position -= new Vector3 (0,0.06f,0);

			if (Time.time - TimpAuxDistrugere > 1.4)
				Object.Destroy (this.gameObject);
		}
	}

	void OnTriggerEnter(Collider other)
	{
			print (name+ " Collid tricked with"+ other.name  );
			// Only the first trigger entry takes the block off Counter and starts the destroy delay.
			if (down) return;
			down = true;
			spawner.Counter--;
			TimpAuxDistrugere = Time.time;  
	}
}
