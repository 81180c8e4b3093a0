using UnityEngine;

public class RMCInstructions : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// R reloads the current scene.
		if(Input.GetKeyDown(KeyCode.R)){
			Application.LoadLevel(Application.loadedLevel);
		}
	
	}
	
	void OnGUI () {
		
		// The area is empty, so nothing is drawn.
		GUILayout.BeginArea (new Rect (50, 50, 1000, 100));
		
		GUILayout.EndArea ();
		
	}
}
