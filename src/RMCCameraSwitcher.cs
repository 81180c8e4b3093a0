using UnityEngine;

public class RMCCameraSwitcher : MonoBehaviour {

	private GameObject[] cameras; //Posible Cameras
	private int actCamera; //Actual camera

	
	void Start () {
		cameras = GameObject.FindGameObjectsWithTag("MainCamera");
	}
	
	void Update () {
		// C cycles through MainCamera-tagged cameras, wrapping to the first. actCamera starts at
		// 0, so only that camera should begin enabled.
		if(Input.GetKeyDown(KeyCode.C)){
			if(actCamera < cameras.Length - 1){
				cameras[actCamera].GetComponent<Camera>().enabled = false;
				cameras[actCamera+1].GetComponent<Camera>().enabled = true;
				actCamera += 1;
			}else{
				actCamera = 0;
				cameras[cameras.Length - 1].GetComponent<Camera>().enabled = false;
				cameras[0].GetComponent<Camera>().enabled = true;
			}
		}
	
	}
}
