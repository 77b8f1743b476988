using UnityEngine;
using UnityEngine.UI;
using Heyzap;




public class yesNo : MonoBehaviour {
	public GameObject cnvs2;
	public GameObject panl1;
	public GameObject addINFoPanel;
	public GameObject setngPanelOFF;
	private bool isGdprConsentGiven;
	int dd = 1;



	public void yes() {
		cnvs2.SetActive (false);


		// Only accepting stores "OffPanel"; declining leaves it unset, so the dialog can be shown
		// again later.
		PlayerPrefs.SetInt ("OffPanel", dd);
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
