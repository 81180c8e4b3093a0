using UnityEngine;

public class araba9 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves 0.15 units per frame while yolclon.say is 0 to 3, 0.05 from 4 to 16.
		if(paused.durum==0)
		{
			if(yolclon.say>=0 && yolclon.say<=3)
			{
				transform.Translate(0,0,0.15f);
			}
			if(yolclon.say>=4 && yolclon.say<=8)
			{
				transform.Translate(0,0,0.05f);
			}
			if(yolclon.say>=9 && yolclon.say<=12)
			{
				transform.Translate(0,0,0.05f);
			}
			if(yolclon.say>=13 && yolclon.say<=16)
			{
				transform.Translate(0,0,0.05f);
			}
		}
	}
}
