using UnityEngine;

public class tekerlek : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 10 degrees per frame, so spin speed follows frame rate.
		transform.Rotate(Vector3.right * 10f);
	}
}
