/*
 * Keeps one run's score in statics that scormenu reads afterwards. paradurum gains 10 on each
 * trigger exit from an object named "araba". snc is the motor's z position divided by 100. zamann
 * counts seconds while play is not paused and yon.zmn is 1. A collision with any of the listed
 * names loads the "score" scene, and Start resets every static because statics outlive scene
 * loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class temas : MonoBehaviour {
	public AudioSource sollama;
	public Animator anim;
		public static int paradurum =0;
	public GameObject puan;
	public Transform puann,motor;
	public Text para,yol,zaman;
	float a;
	public static int sayac=0;
	public static int zamann=0;
	/// <summary>
	/// Distance figure: a motor z of 2500 gives 25, which Update shows in yol.
	/// </summary>
	public static float snc=0f;
	/// <summary>
	/// Disabling and then re-enabling puan and anim restarts the score popup at a new x; integer
	/// Random.Range excludes its upper bound, so x runs from -150 to 149.
	/// </summary>
	void OnTriggerExit(Collider temasEdilen) {
		if(temasEdilen.gameObject.name == "araba"){
			sollama.Play ();
			puan.active = false;
			anim.enabled=false;
			int x=Random.Range(-150, 150);
			Debug.Log (x);
			paradurum = paradurum+10;
			para.text = paradurum+ "";
			puann.localPosition = new Vector3(x, -50 , 0);
			Debug.Log ("puan 10");
			puan.active = true;
			anim.enabled=true;
						
			
			
		}}	
	
	/// <summary>
	/// Names are matched exactly, and only the names listed below end the run; a collision with
	/// anything else is ignored.
	/// </summary>
	void OnCollisionEnter(Collision temasEdilen){
		
		if(temasEdilen.gameObject.name == "araba1")
		{
			Debug.Log("Zemine vurdun!");			
			Application.LoadLevel("score");
			
		}
		if(temasEdilen.gameObject.name == "araba2")
		{
			Debug.Log("Zemine vurdun!");			
			Application.LoadLevel("score");
			
		}
		if(temasEdilen.gameObject.name == "araba3")
		{
			Debug.Log("Zemine vurdun!");			
			Application.LoadLevel("score");
			
		}
		if(temasEdilen.gameObject.name == "araba4")
		{
			Debug.Log("Zemine vurdun!");			
			Application.LoadLevel("score");
			
		}
		if(temasEdilen.gameObject.name == "araba6")
		{
			Debug.Log("Zemine vurdun!");			
			Application.LoadLevel("score");
			
		}
		if(temasEdilen.gameObject.name == "araba7")
		{
			Debug.Log("Zemine vurdun!");			
			Application.LoadLevel("score");
			
		}
		if(temasEdilen.gameObject.name == "araba8")
		{
			Debug.Log("Zemine vurdun!");			
			Application.LoadLevel("score");
			
		}
		if(temasEdilen.gameObject.name == "araba9")
		{
			Debug.Log("Zemine vurdun!");			
			Application.LoadLevel("score");
			
		}
		if(temasEdilen.gameObject.name == "araba10")
		{
			Debug.Log("Zemine vurdun!");			
			Application.LoadLevel("score");
			
		}
		if(temasEdilen.gameObject.name == "araba11")
		{
			Debug.Log("Zemine vurdun!");			
			Application.LoadLevel("score");
			
		}
		if(temasEdilen.gameObject.name == "araba12")
		{
			Debug.Log("Zemine vurdun!");			
			Application.LoadLevel("score");
			
		}
		if(temasEdilen.gameObject.name == "araba13")
		{
			Debug.Log("Zemine vurdun!");			
			Application.LoadLevel("score");
			
		}
		if(temasEdilen.gameObject.name == "araba14")
		{
			Debug.Log("Zemine vurdun!");			
			Application.LoadLevel("score");
			
		}
		if(temasEdilen.gameObject.name == "araba15")
		{
			Debug.Log("Zemine vurdun!");			
			Application.LoadLevel("score");
			
		}
		if(temasEdilen.gameObject.name == "araba16")
		{
			Debug.Log("Zemine vurdun!");			
			Application.LoadLevel("score");
			
		}
			if(temasEdilen.gameObject.name == "araba17")
			{
				Debug.Log("Zemine vurdun!");			
				Application.LoadLevel("score");
				
			}
			if(temasEdilen.gameObject.name == "araba18")
			{
				Debug.Log("Zemine vurdun!");			
				Application.LoadLevel("score");
				
			}
			if(temasEdilen.gameObject.name == "araba19")
			{
				Debug.Log("Zemine vurdun!");			
				Application.LoadLevel("score");
				
			}
			if(temasEdilen.gameObject.name == "araba20")
			{
				Debug.Log("Zemine vurdun!");			
				Application.LoadLevel("score");
				
			}
			if(temasEdilen.gameObject.name == "araba21")
			{
				Debug.Log("Zemine vurdun!");			
				Application.LoadLevel("score");
				
			}
		if(temasEdilen.gameObject.name == "araba22Pikap")
		{
			Debug.Log("Zemine vurdun!");			
			Application.LoadLevel("score");
			
		}
		if(temasEdilen.gameObject.name == "araba23Kamyon")
		{
			Debug.Log("Zemine vurdun!");			
			Application.LoadLevel("score");
			
		}
		if(temasEdilen.gameObject.name == "araba24Otobus")
		{
			Debug.Log("Zemine vurdun!");			
			Application.LoadLevel("score");
			
		}

	}
	/// <summary>
	/// The animator and popup stay off until the first overtake turns them on.
	/// </summary>
	void Start () {
	anim.enabled = false;
		puan.active=false;
				zamann = 0;
		paradurum = 0;
snc =0;
		sayac = 0;
	}
	
	// Update is called once per frame
	void Update () {
		a = motor.position.z;
		snc = (a/100); 
		// sayac counts frames, but only while unpaused and while yon.zmn is 1, which yon sets when
		// gas is pressed.
		if (paused.durum==0&&yon.zmn==1)
		{sayac++;
			
		}	
		yol.text = Mathf.Floor(snc) + "";
		// Integer division treats 60 frames as one second, so 300 counted frames give 5 and 59
		// give 0.
		zamann = sayac / 60;
		zaman.text=Mathf.Floor(zamann) + "";
		
	}
}
