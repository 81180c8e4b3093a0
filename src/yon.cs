/*
 * Turns touch and tilt into the motorcycle controller's static inputs every frame. A touch on gaz
 * sets motorInput to 1 and zmn to 1, and temas uses zmn to count time. A touch on fren sets
 * motorInput to -1, and lifting off either button returns it to 0. When hediye.kontrol is 1, the
 * accelerometer's x axis sets steerInput in steps; Start lays out the buttons according to the
 * same value.
 */
using UnityEngine;
using UnityEngine.UI;
public class yon : MonoBehaviour {
	public static int zmn=0;
	public GameObject sagok,solok;
	public GUITexture gaz,fren,sol,sag,on;
	public Animator anim;
	public AudioSource ses;
	/// <summary>
	/// drm is set when gas is pressed and cleared in LateUpdate, so it reads 1 only during the
	/// frame of that press.
	/// </summary>
	int sayac=0,drm=0;
	public Text yazi;
	/// <summary>
	/// Alternates on each call: the first enables the animator with attack false, the second sets
	/// attack true and resets the count. So calls 1, 2 and 3 give false, true, false, and every
	/// call plays ses.
	/// </summary>
	public void nos()
	{
		sayac++;
		if(sayac==1)
		{
			anim.enabled = true;
			anim.SetBool("attack",false);
			Debug.Log("sad");
			ses.Play ();
		}
		if(sayac==2)
				{
			anim.SetBool("attack",true);
						sayac=0;
			ses.Play ();
				}
		}
	void Update ()
	{foreach (Touch touch in Input.touches) {
			// Each touch is hit-tested against the button's screen rectangle, and only the Began
			// and Ended phases are acted on.
			if (touch.phase == TouchPhase.Began && gaz.HitTest (touch.position)) {//gaz basıldı
				RMCRealisticMotorcycleController.motorInput = 1.0f;//ileri
				zmn=1;
				drm=1;
			}
			if (touch.phase == TouchPhase.Ended && gaz.HitTest (touch.position)) {//gaz çıkıldı
				RMCRealisticMotorcycleController.motorInput = 0.0f;//yokuş aşağı kayma
				zmn = 0;
			}
			
			if (touch.phase == TouchPhase.Began && fren.HitTest (touch.position)) {//fren basıldı
				RMCRealisticMotorcycleController.motorInput = -1.0f;//geri
			}
			if (touch.phase == TouchPhase.Ended && fren.HitTest (touch.position)) {//fren çıkıldı
				RMCRealisticMotorcycleController.motorInput = 0.0f;//yokuş aşağı kayma
				
			}
			}
		float yon=Input.acceleration.x;
		yazi.text = yon + "";
		
		if(hediye.kontrol==1){
			// Thresholds rise in order and each match overwrites the one before, so the largest
			// threshold passed wins: an x of 0.10 passes 0.03 through 0.09 and ends at 0.15.
			if(Input.acceleration.x > 0.03)
			{
				RMCRealisticMotorcycleController.steerInput = 0.05f;//sağ

			}
			if(Input.acceleration.x > 0.05)
			{
				RMCRealisticMotorcycleController.steerInput = 0.07f;//sağ

			}
			
			if(Input.acceleration.x > 0.07)
			{
				RMCRealisticMotorcycleController.steerInput = 0.1f;//sağ
				
			}
			if(Input.acceleration.x > 0.09)
			{
				RMCRealisticMotorcycleController.steerInput = 0.15f;//sağ
				
			}
			if(Input.acceleration.x > 0.11)
			{
				RMCRealisticMotorcycleController.steerInput = 0.2f;//sağ
				
			}
			if(Input.acceleration.x > 0.13)
			{
				RMCRealisticMotorcycleController.steerInput = 0.3f;//sağ
				
			}
			
			
			// Mirrors the right side with negative values; an x of -0.12 ends at -0.2.
			if(Input.acceleration.x < -0.03)
			{
				RMCRealisticMotorcycleController.steerInput = -0.05f;
				
			}
			if(Input.acceleration.x < -0.05)
			{
				RMCRealisticMotorcycleController.steerInput = -0.07f;
				
			}
			
			if(Input.acceleration.x < -0.07)
			{
				RMCRealisticMotorcycleController.steerInput = -0.1f;
				
			}
			if(Input.acceleration.x < -0.09)
			{
				RMCRealisticMotorcycleController.steerInput = -0.15f;
				
			}
			if(Input.acceleration.x < -0.11)
			{
				RMCRealisticMotorcycleController.steerInput = -0.2f;
				
			}
			if(Input.acceleration.x < -0.13)
			{
				RMCRealisticMotorcycleController.steerInput = -0.3f;
				
			}
			

			// An x of exactly 0.03 or -0.03 matches no branch and leaves the previous steerInput.
			if(Input.acceleration.x <0.03&& Input.acceleration.x >-0.03)
			{
				RMCRealisticMotorcycleController.steerInput = 0.0f;
				
			}
		}
		
	}

	// Use this for initialization
	void Start () {

		anim.enabled = false;
		// The inputs are statics that persist across scene loads, so they are zeroed before the
		// first frame.
		RMCRealisticMotorcycleController.steerInput = 0.0f;
		RMCRealisticMotorcycleController.motorInput = 0.0f;
		// A kontrol of 0 shows sagok and solok and places all four buttons; 1 hides them and moves
		// only fren and gaz; any other value changes nothing.
		if (hediye.kontrol == 0)
		{sagok.active=true;
			solok.active=true;
			fren.transform.localPosition=new Vector3(-42.52f,48.9f,-198.9936f);
			gaz.transform.localPosition=new Vector3(-42.42f,48.9f,-198.9936f);
			sol.transform.localPosition=new Vector3(-43.27159f,48.9f,-198.9936f);
			sag.transform.localPosition=new Vector3(-43.17159f,48.9f,-198.9936f);}
		if (hediye.kontrol == 1)
			{sagok.active=false;
			solok.active=false;
			fren.transform.localPosition=new Vector3(-43.25f,48.9f,-198.9936f);
							gaz.transform.localPosition=new Vector3(-42.42f,48.9f,-198.9936f);
				}
	}
	
	// LateUpdate is called once per frame, after Update
	void LateUpdate () {
		drm = 0;		
	}
}
