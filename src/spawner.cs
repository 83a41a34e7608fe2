using UnityEngine;

/// <summary>
/// Lays the path ahead of the ball: each block one past the last, on +x or +z at random. Counter
/// counts the blocks laid and not yet run onto; Blocks takes one off when the ball reaches it.
/// </summary>
public class spawner : MonoBehaviour
{
	public static int Counter;
	public GameObject block;
	public int blocksAhead = 20;

	private Vector3 last;

	void Start () {
		Counter = 0;
		last = transform.position;
	}

	void Update () {
		while (Counter < blocksAhead)
		{
			if (Random.Range(0, 2) == 0)
				last += new Vector3(1, 0, 0);
			else
				last += new Vector3(0, 0, 1);
			GameObject b = Instantiate(block) as GameObject;
			b.transform.position = last;
			Counter++;
		}
	}
}
