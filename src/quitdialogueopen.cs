using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Heyzap;

public class quitdialogueopen : MonoBehaviour {

	public GameObject exitdialoguebox;

	// Use this for initialization
	void Start () {
		

	}

	// Update is called once per frame
	void Update () {
		// Runs every frame, so audio stays unpaused while this object is active, even after Pause
		// set it.
		AudioListener.pause = false;
		// GetKeyDown is true only on the frame the key goes down, so one press shows one ad.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			HZInterstitialAd.Show ();
			exitdialoguebox.SetActive (true);
		}

	}
}
