using UnityEngine;

public class RMCCameraSwitcher : MonoBehaviour {

	private GameObject[] cameras; //Posible Cameras
	private int actCamera; //Actual camera

	
	void Start () {
		cameras = GameObject.FindGameObjectsWithTag("MainCamera");
		for(int i = 0; i < cameras.Length; i++)
			cameras[i].GetComponent<Camera>().enabled = i == actCamera;
	}
	
	void Update () {
		// C cycles through MainCamera-tagged cameras, wrapping to the first. actCamera starts at
		// 0, and Start leaves only that camera enabled.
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
