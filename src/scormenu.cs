/*
 * Fills the score screen from the temas statics, adds the run's total to kilit.paradurum and saves
 * it under "para"; menuu and restart load other scenes.
 */
using UnityEngine;
using UnityEngine.UI;

public class scormenu : MonoBehaviour {
	public Text yol,makas,zaman,toplam;
	public void menuu()
	{
		Application.LoadLevel ("anamenu");
	}
	public void restart()
	{
		Application.LoadLevel ("loadingg");

	}
	// Use this for initialization
	void Start () {
		// snc is the motor's z divided by 100, so Floor(snc*10) is z/10 rounded down: a z of 1234
		// gives 12.34 and shows 123.
		yol.text = Mathf.Floor (temas.snc*10).ToString ();
		makas.text = temas.paradurum.ToString ();
		zaman.text = temas.zamann.ToString ();
		toplam.text = (temas.paradurum+temas.zamann+Mathf.Floor (temas.snc*10)).ToString ();
		kilit.paradurum = kilit.paradurum + temas.paradurum+temas.zamann+Mathf.Floor (temas.snc*10);
		PlayerPrefs.SetFloat("para",kilit.paradurum);
		kilit.paradurum = PlayerPrefs.GetFloat ("para", kilit.paradurum);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
