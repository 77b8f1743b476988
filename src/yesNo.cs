using UnityEngine;
using UnityEngine.UI;
using Heyzap;




public class yesNo : MonoBehaviour {
	public GameObject cnvs2;
	public GameObject panl1;
	public GameObject addINFoPanel;
	public GameObject setngPanelOFF;
	// The answer is kept where playgame.Start passes it to the ads on each menu load.
	private bool isGdprConsentGiven { get { return playgame.isGdprConsentGiven; } set { playgame.isGdprConsentGiven = value; } }
	int offPanel = 1;



	public void yes() {
		cnvs2.SetActive (false);


		// Only accepting stores "OffPanel"; declining leaves it unset, so the dialog can be shown
		// again later.
		PlayerPrefs.SetInt ("OffPanel", offPanel);
		isGdprConsentGiven = true;
		HeyzapAds.SetGdprConsent (isGdprConsentGiven);



	}

	/// <summary>
	/// Refusal is sent to Heyzap every time, but nothing is saved.
	/// </summary>
	public void no() {
		isGdprConsentGiven = false;
		HeyzapAds.SetGdprConsent (isGdprConsentGiven);
		cnvs2.SetActive (false);
	}



}
