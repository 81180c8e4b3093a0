using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class reklamiki : MonoBehaviour {
	public static int durum=0;
	InterstitialAd reklamObjesi;
	/// <summary>
	/// Polls once per frame until the interstitial has loaded, then shows it; if loading never
	/// succeeds, it keeps waiting.
	/// </summary>
	IEnumerator ReklamiGoster() {
		// Reklamın yüklenmesini bekler.
		while (!reklamObjesi.IsLoaded()) {
			yield return null;
		}
		// Reklamı göster.
		reklamObjesi.Show();  
	}
	// Use this for initialization
	void Start () {

			reklamObjesi = new InterstitialAd("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
			AdRequest istek = new AdRequest.Builder(). Build();
			reklamObjesi.LoadAd(istek);
			StartCoroutine(ReklamiGoster());
	}

	// Releases the interstitial when the scene is left.
	void OnDestroy () {
		reklamObjesi.Destroy ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
