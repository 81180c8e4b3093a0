using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Bike select screen. Only one of a1 to a9 is shown at a time, and the power, handling and brake
/// bars show that bike's stats as fill amounts from 0 to 1.
/// </summary>
public class menu : MonoBehaviour {

	/// <summary>
	/// Stage code read after scene 5 loads: 0 from play, 1 from back, 2 desert, 3 highway, 4 city.
	/// </summary>
	public static int ldg = 0;

	/// <summary>
	/// Static, so the chosen bike index carries into the ride scene (motorsecim). Start sets it
	/// back to 0 with bike a1 shown, matching kilit's slot 0.
	/// </summary>
	public static int sayac;

	public void play()
	{
		// The scene load is requested before ldg is set. The new scene is loaded later in the
		// frame, so it still sees the value 0.
		Application.LoadLevel( 5 );
		ldg=0;


	}
	public GameObject a1;
	public GameObject a2;
	public GameObject a3;
	public GameObject a4;
	public GameObject a5;
	public GameObject a6;
	public GameObject a7;
	public GameObject a8;
	public GameObject a9;
	public Image guc;
	public Image manevra;
	public Image fren;

	/// <summary>
	/// The counter steps first and the matching bike is then shown. Its bar values must match the
	/// same index in sol and in Start, for example index 0 uses 0.2, 0.15 and 0.25.
	/// </summary>
	public void sag()
	{
		sayac++;
		if (sayac == 0) {
			a1.active=true;
			a2.active=false;
			a3.active=false;
			a4.active=false;
			a5.active=false;
			a6.active=false;
			a7.active=false;
			a8.active=false;
			a9.active=false;
			guc.fillAmount=0.2f;
			manevra.fillAmount=0.15f;
			fren.fillAmount=0.25f;
		}
		if (sayac == 1) {
			a2.active=true;
			a1.active=false;
			a3.active=false;
			a4.active=false;
			a5.active=false;
			a6.active=false;
			a7.active=false;
			a8.active=false;
			a9.active=false;
			guc.fillAmount=0.2f;
			manevra.fillAmount=0.3f;
			fren.fillAmount=0.4f;
		}
		if (sayac == 2) {
			a3.active=true;
			a1.active=false;
			a2.active=false;
			a4.active=false;
			a5.active=false;
			a6.active=false;
			a7.active=false;
			a8.active=false;
			a9.active=false;
			guc.fillAmount=0.3f;
			manevra.fillAmount=0.4f;
			fren.fillAmount=0.4f;
		}
		if (sayac == 3) {
			a4.active=true;
			a1.active=false;
			a2.active=false;
			a3.active=false;
			a5.active=false;
			a6.active=false;
			a7.active=false;
			a8.active=false;
			a9.active=false;
			guc.fillAmount=0.4f;
			manevra.fillAmount=0.4f;
			fren.fillAmount=0.5f;
		}
		if (sayac == 4) {
			a1.active=false;
			a2.active=false;
			a3.active=false;
			a4.active=false;
			a5.active=true;
			a6.active=false;
			a7.active=false;
			a8.active=false;
			a9.active=false;
			guc.fillAmount=0.4f;
			manevra.fillAmount=0.5f;
			fren.fillAmount=0.6f;
		}
		if (sayac == 5) {
			a1.active=false;
			a2.active=false;
			a3.active=false;
			a4.active=false;
			a5.active=false;
			a6.active=true;
			a7.active=false;
			a8.active=false;
			a9.active=false;
			guc.fillAmount=0.6f;
			manevra.fillAmount=0.5f;
			fren.fillAmount=0.6f;
		}
		if (sayac == 6) {
			a1.active=false;
			a2.active=false;
			a3.active=false;
			a4.active=false;
			a5.active=false;
			a6.active=false;
			a7.active=true;
			a8.active=false;
			a9.active=false;
			guc.fillAmount=0.7f;
			manevra.fillAmount=0.6f;
			fren.fillAmount=0.7f;
		}
		if (sayac == 7) {
			a1.active=false;
			a2.active=false;
			a3.active=false;
			a4.active=false;
			a5.active=false;
			a6.active=false;
			a7.active=false;
			a8.active=true;
			a9.active=false;
			guc.fillAmount=0.8f;
			manevra.fillAmount=0.8f;
			fren.fillAmount=0.6f;
		}
		if (sayac == 8) {
			a1.active=false;
			a2.active=false;
			a3.active=false;
			a4.active=false;
			a5.active=false;
			a6.active=false;
			a7.active=false;
			a8.active=false;
			a9.active=true;
			guc.fillAmount=0.9f;
			manevra.fillAmount=0.8f;
			fren.fillAmount=0.8f;
		}
		// At the upper end, the step above reaches 9, which matches no bike, so the display stays
		// on a9 and the counter is set back to 8.
		if (sayac == 8 || sayac >= 8) {
			
			sayac = 8;
			
		}


	}
	public void sol()
	{
		sayac--;
		if (sayac == 0) {
			a1.active=true;
			a2.active=false;
			a3.active=false;
			a4.active=false;
			a5.active=false;
			a6.active=false;
			a7.active=false;
			a8.active=false;
			a9.active=false;
			guc.fillAmount=0.2f;
			manevra.fillAmount=0.15f;
			fren.fillAmount=0.25f;
		}
		if (sayac == 1) {
			a2.active=true;
			a1.active=false;
			a3.active=false;
			a4.active=false;
			a5.active=false;
			a6.active=false;
			a7.active=false;
			a8.active=false;
			a9.active=false;
			guc.fillAmount=0.2f;
			manevra.fillAmount=0.3f;
			fren.fillAmount=0.4f;
		}
		if (sayac == 2) {
			a3.active=true;
			a1.active=false;
			a2.active=false;
			a4.active=false;
			a5.active=false;
			a6.active=false;
			a7.active=false;
			a8.active=false;
			a9.active=false;
			guc.fillAmount=0.3f;
			manevra.fillAmount=0.4f;
			fren.fillAmount=0.4f;
		}
		if (sayac == 3) {
			a4.active=true;
			a1.active=false;
			a2.active=false;
			a3.active=false;
			a5.active=false;
			a6.active=false;
			a7.active=false;
			a8.active=false;
			a9.active=false;
			guc.fillAmount=0.4f;
			manevra.fillAmount=0.4f;
			fren.fillAmount=0.5f;
		}
		if (sayac == 4) {
			a1.active=false;
			a2.active=false;
			a3.active=false;
			a4.active=false;
			a5.active=true;
			a6.active=false;
			a7.active=false;
			a8.active=false;
			a9.active=false;
			guc.fillAmount=0.4f;
			manevra.fillAmount=0.5f;
			fren.fillAmount=0.6f;
		}
		if (sayac == 5) {
			a1.active=false;
			a2.active=false;
			a3.active=false;
			a4.active=false;
			a5.active=false;
			a6.active=true;
			a7.active=false;
			a8.active=false;
			a9.active=false;
			guc.fillAmount=0.6f;
			manevra.fillAmount=0.5f;
			fren.fillAmount=0.6f;
		}
		if (sayac == 6) {
			a1.active=false;
			a2.active=false;
			a3.active=false;
			a4.active=false;
			a5.active=false;
			a6.active=false;
			a7.active=true;
			a8.active=false;
			a9.active=false;
			guc.fillAmount=0.7f;
			manevra.fillAmount=0.6f;
			fren.fillAmount=0.7f;
		}
		if (sayac == 7) {
			a1.active=false;
			a2.active=false;
			a3.active=false;
			a4.active=false;
			a5.active=false;
			a6.active=false;
			a7.active=false;
			a8.active=true;
			a9.active=false;
			guc.fillAmount=0.8f;
			manevra.fillAmount=0.8f;
			fren.fillAmount=0.6f;
		}
		if (sayac == 8) {
			a1.active=false;
			a2.active=false;
			a3.active=false;
			a4.active=false;
			a5.active=false;
			a6.active=false;
			a7.active=false;
			a8.active=false;
			a9.active=true;
			guc.fillAmount=0.9f;
			manevra.fillAmount=0.8f;
			fren.fillAmount=0.8f;
		}
		// At the lower end, -1 matches no bike, so a1 stays shown and the counter is set back to 0.
		if (sayac == 0 || sayac <= 0) {
			
			sayac = 0;
		}
	}
	void Start () {
		sayac = 0;
		a1.active = true;
		a2.active = false;
		a3.active = false;
		a4.active = false;
		a5.active = false;
		a6.active = false;
		a7.active = false;
		a8.active = false;
		a9.active = false;
		guc.fillAmount = 0.2f;
		manevra.fillAmount = 0.15f;
		fren.fillAmount = 0.25f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
