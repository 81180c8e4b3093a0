using UnityEngine;

public class mapotoban : MonoBehaviour {
	public GameObject a1,a2;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// a1 shows at count 0, a2 from 2 on; reaching 5 resets the count.
	if(yolclon.sayacmapotoban==0)
		{
	a1.active=true;
	a2.active=false;
	}
		if(yolclon.sayacmapotoban==2)
		{
		a2.active=true;
			a1.active=false;
				}
		if(yolclon.sayacmapotoban==5)
		{
		yolclon.sayacmapotoban=0;
		}
	}
}
