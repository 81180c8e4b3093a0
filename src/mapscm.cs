/*
 * Sets four labels to Turkish or English text. Each of the other button methods loads scene index
 * 5 and stores a number in menu.ldg: geri stores 1, col 2, otoban 3 and sehir 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class mapscm : MonoBehaviour {
	public Text mekan;
	public Text coll;
	public Text otobann;
	public Text sehirr;
	public void tr()
	{
		mekan.text = "MEKAN";
		coll.text="COL";
		otobann.text ="OTOBAN";
		sehirr.text="SEHIR";
	}
	public void ing()
	{
		mekan.text = "STAGE";
		coll.text="DESERT";
		otobann.text ="HIGHWAY";
		sehirr.text="CITY";
	}
	public void geri()
	{
		
		Application.LoadLevel (5);
		menu.ldg = 1;
		
	}
	public void col()
	{
		
		Application.LoadLevel (5);
		menu.ldg = 2;
		
	}
	public void otoban()
	{
		
		Application.LoadLevel (5);
		menu.ldg = 3;
		
	}
	public void sehir()
	{
		
		Application.LoadLevel (5);
		menu.ldg = 4;
	}
	void Start () {
		// Any hediye.durum value other than 1 or 2 leaves the labels as they were set in the
		// scene.
		if (hediye.durum == 1) {
				tr ();
		}
		if (hediye.durum == 2) {
			ing ();
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
