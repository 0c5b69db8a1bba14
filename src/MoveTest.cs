using UnityEngine;

public class MoveTest : MonoBehaviour {
	
	float speed;
	// Use this for initialization
	void Start () {
		speed = 10f;
	}
	
	// Update is called once per frame
	void Update () {
		// The velocity is set each frame along the current right direction, so rotating the object
		// steers it.
		transform.GetComponent<Rigidbody2D>().velocity = transform.right * speed;
	}
}
