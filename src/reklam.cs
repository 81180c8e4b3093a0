using UnityEngine;
using GoogleMobileAds.Api;

public class reklam : MonoBehaviour {
public static BannerView reklamObjesi;
	// Use this for initialization
	void Start () {
		// Each Start destroys the previous banner, makes a new one and replaces the static
		// reference. Visibility follows the scene name; unlisted scenes get no Show or Hide call.
		if (reklamObjesi != null) reklamObjesi.Destroy ();
		reklamObjesi = new BannerView ("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", AdSize.Banner, AdPosition.Top);
		AdRequest istek = new AdRequest.Builder (). Build ();
		reklamObjesi.LoadAd (istek);
		if(Application.loadedLevelName=="anamenu"){reklamObjesi.Show ();}
		if(Application.loadedLevelName=="mapsecim"){reklamObjesi.Show ();}
		if(Application.loadedLevelName=="DemoScene"){reklamObjesi.Hide ();}
		if(Application.loadedLevelName=="otoban"){reklamObjesi.Hide ();}
		if(Application.loadedLevelName=="Scene 2"){reklamObjesi.Hide ();}
		if(Application.loadedLevelName=="score"){reklamObjesi.Show ();}
	}
	
	// Update is called once per frame
	void Update () {
	
	}	
}
