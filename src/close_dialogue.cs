using UnityEngine;
using Heyzap;

public class close_dialogue : MonoBehaviour {

	public GameObject dialogbox;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Every close also requests an interstitial ad before hiding the dialog.
	/// </summary>
	public void OnMouseDown(){
		HZInterstitialAd.Show ();
		dialogbox.SetActive (false);
	}
}
