using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Has no behaviour; the rewarded video is shown by reklamADS.
/// </summary>
public class reklamvideo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
