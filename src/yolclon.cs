/*
 * On each entry into a trigger named "yolekle", spawns a copy of yol 200 units further along z and
 * advances the shared counters; say wraps from 17 back to 0.
 */
using UnityEngine;

public class yolclon : MonoBehaviour {
	public Transform motor;
	public static int sayac=0;
	public GameObject yol;
	float a;
	int x=200;
	public static int say;
	public static int sayacmapotoban;
	string ad = "Terrain(Clone)";
	
	void OnTriggerEnter (Collider temasEdilen){
		
		if(temasEdilen.gameObject.name == "yolekle"){
			Debug.Log("degdi");
			// yol is replaced by its own copy, so each new copy's name gains another "(Clone)";
			// from the sixth spawn, ad follows that chain to destroy the oldest copy still
			// present.
			yol = Instantiate(yol, new Vector3(0, 0 , x ), yol.transform.rotation) as GameObject;
			x=x+200;
			sayac++;
			say++;
			sayacmapotoban++;
			Debug.Log(say);
			if(say==17){
				say = 0;
			}
			if (sayac>5){
				Destroy (GameObject.Find(ad));
				ad =ad + "(Clone)";
			}
			
		}}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}	
}
