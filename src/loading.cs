using UnityEngine;

public class loading : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// menu.ldg picks the scene index to load; values outside 0 to 4 load nothing.
		if(menu.ldg==0)
			Application.LoadLevel (1);

		if(menu.ldg==1)
			Application.LoadLevel (0);
		if(menu.ldg==2)		
			Application.LoadLevel (2);
		if (menu.ldg == 3)	
			Application.LoadLevel (3);
		if (menu.ldg == 4)
			Application.LoadLevel (4);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
