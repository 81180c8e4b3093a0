/*
 * Keeps ten scene objects hidden until yolclon.sayac reaches their value. Start resets that shared
 * static counter to 0 and hides all ten, and Update then shows one object for each value from 4 to
 * 13.
 */
using UnityEngine;

public class TerrainAraba : MonoBehaviour {
	public GameObject a20;
	public GameObject a18;
	public GameObject a16;
	public GameObject a14;
	public GameObject a10;
	public GameObject a9;
	public GameObject a8;
	public GameObject a7;
	public GameObject a6;
	public GameObject a21;
	void Start () {
		yolclon.sayac = 0;
		a20.active=false;
		a18.active=false;
		a16.active=false;
		a14.active=false;
		a10.active=false;
		a9.active=false;
		a8.active=false;
		a7.active=false;
		a6.active=false;
		a21.active=false;
	}
	
	// Update is called once per frame
	void Update () {
		// Only exact values are checked, and nothing here hides an object again. If the counter
		// skips a value between two frames, that value's object stays hidden.
		if (yolclon.sayac == 4) {
			a20.active=true;
		}
		if (yolclon.sayac == 5) {
			a18.active=true;
		}
		if (yolclon.sayac == 6) {
			a16.active=true;
		}
		if (yolclon.sayac == 7) {
			a14.active=true;
		}
		if (yolclon.sayac == 8) {
			a10.active=true;
		}
		if (yolclon.sayac == 9) {
			a9.active=true;
		}
		if (yolclon.sayac == 10) {
			a8.active=true;
		}
		if (yolclon.sayac == 11) {
			a7.active=true;
		}
		if (yolclon.sayac == 12) {
			a6.active=true;
		}
		if (yolclon.sayac == 13) {
			a21.active=true;
		}
	}
}
