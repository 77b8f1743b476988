/*
 * Sets up ads on the menu screen, restores normal time, hides panel when the stored OffPanel flag
 * is 1, and loads scenes on clicks.
 */
using UnityEngine;
using Heyzap;

public class playgame : MonoBehaviour {
	public static bool isGdprConsentGiven;


	int offPanel;
	public GameObject panel;
	// Use this for initialization
	void Start () {
		// Consent is passed before the ad SDK starts below.
		HeyzapAds.SetGdprConsent(isGdprConsentGiven);
		// Undoes the timeScale of 0 set by Pause.
		Time.timeScale = 1;




		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID",0);
		HZIncentivizedAd.Fetch();

		HZBannerAd.ShowWithOptions(new HZBannerShowOptions { Position = "top" });
		// GetInt returns 0 when the key is missing, so the panel stays visible on a fresh install.
		offPanel = PlayerPrefs.GetInt ("OffPanel");
		PlayerPrefs.SetInt ("OffPanel", offPanel);
		Debug.Log (offPanel);

		ChartboostSDK.CBExternal.cacheInterstitial(ChartboostSDK.CBLocation.Default);


	}
	void Update(){
		if (offPanel == 1) {
			panel.SetActive (false);
		}

	}

	public void OnMouseDown(){
		Application.LoadLevel ("LoadingLevel");
	}
	public void OnMouseDown2(){
		HZInterstitialAd.Show ();
		Application.LoadLevel ("MainMenu");

	

	}
}
