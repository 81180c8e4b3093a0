/*
 * While paused.durum is 0, each frame moves this object along local z by an amount set by
 * yolclon.say: 0.05 for 0 to 12, 0.3 for 13 to 16, and no step otherwise.
 */
using UnityEngine;

public class araba15 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (paused.durum == 0) {
			if (yolclon.say >= 0 && yolclon.say <= 3) {
				transform.Translate (0, 0, 0.05f);
				
			}
			if (yolclon.say >= 4 && yolclon.say <= 8) {
				transform.Translate (0, 0, 0.05f);
				
			}
			if (yolclon.say >= 9 && yolclon.say <= 12) {
				transform.Translate (0, 0, 0.05f);
				
			}
			if (yolclon.say >= 13 && yolclon.say <= 16) {
				transform.Translate (0, 0, 0.3f);
				
			}
		}
	}
}
