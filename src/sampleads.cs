using UnityEngine;
using System.Collections;

public class sampleads : MonoBehaviour {
	public pause gamePaused1;
	private int adCdt; // The odd cdt whose ad was started, so each odd value shows one ad.

	void Start () {
		UnityEngine.Advertisements.Advertisement.Initialize ("UNITY_ADS_GAME_ID");

	}
	void Update () {
		// Runs once each time cdt turns odd, e.g. 1 or 3. An even value, including the initial 0,
		// shows no ad.
		if (gamePaused1.cdt % 2 != 0 && gamePaused1.cdt != adCdt) {
			adCdt = gamePaused1.cdt;
			ShowUnityAds();
			gamePaused1.isPaused = true;
		}

	}
	private void ShowUnityAds() {
		StartCoroutine (ShowAdWhenReady());
	}

	private IEnumerator ShowAdWhenReady(){
		// Checks once per frame until the default placement is ready, then shows it once.
		while (!UnityEngine.Advertisements.Advertisement.IsReady(null)) {
			yield return null;
		}
		UnityEngine.Advertisements.Advertisement.Show ();
	}
		
}
