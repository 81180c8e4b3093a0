/*
 * Pauses and resumes play through the static durum flag, where 0 means running and 1 paused:
 * durdur shows dvm, mutes all audio and shows the banner, and devam reverses each of those steps.
 */
using UnityEngine;

public class paused : MonoBehaviour {
	public GameObject dvm;
	public AudioSource efek;
	public static int durum=0;
	public Transform motor;
	
	public void durdur()
	{dvm.active = true;
		durum = 1;
		AudioListener.volume=0f;
		reklam.reklamObjesi.Show ();
	}
	
	public void restart()
	{
		Application.LoadLevel("loadingg");
	}
	public void devam()
	{
		efek.Play ();
		dvm.active = false;
		AudioListener.volume=1f;
		durum = 0;
		reklam.reklamObjesi.Hide();
	}
	public void anamenu()
	{
		Application.LoadLevel("score");
	}

	
	// Use this for initialization
	void Start () {

		AudioListener.volume=1f;
		// Static fields outlive scene loads, so this reset clears a pause left over when a scene
		// is reloaded while paused.
		durum = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
