/*
 * Shows a rewarded Unity Ads video on request; only when it is watched to the end does the handler
 * add 200 to kilit.paradurum, show the new total in para and save it under the "para" PlayerPrefs
 * key.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class reklamADS : MonoBehaviour {
	public Text para;// Use this for initialization
	void Start () {
	// Loads the saved total, keeping the current value when nothing is stored yet.
	kilit.paradurum = PlayerPrefs.GetFloat ("para", kilit.paradurum);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public  void ShowAd () {
		// When no ad is ready the call does nothing and the result handler never runs.
		if (Advertisement.IsReady()){
			Advertisement.Show("rewardedVideo", new ShowOptions() {resultCallback = HandleShowResult});
		}
	}
	private void HandleShowResult (ShowResult result) {
		switch (result){case ShowResult.Finished:
			kilit.paradurum =kilit.paradurum+200;
			para.text = kilit.paradurum.ToString ();
			PlayerPrefs.SetFloat("para",kilit.paradurum);
			Debug.Log ("The ad was successfully shown.");
			break;
		
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			break;}
	}
}
