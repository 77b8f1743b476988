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
		// GetKey is true on every frame the key is held, so the ad call repeats while Escape is
		// down.
		if (Input.GetKey(KeyCode.Escape)) {
			HZInterstitialAd.Show ();
			exitdialoguebox.SetActive (true);
		}

	}
}
