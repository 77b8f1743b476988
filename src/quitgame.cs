using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Heyzap;

public class quitgame : MonoBehaviour {
	// Use this for initialization
	void Start () {
		HZIncentivizedAd.Fetch ();

		}

	// Update is called once per frame
	void Update () {

		}
	public void exitgame(){
		if (HZIncentivizedAd.IsAvailable ()) {
			HZIncentivizedAd.Show ();

		}
		// Quit follows right after Show, whether or not an ad was available.
		Application.Quit ();
	}
}
