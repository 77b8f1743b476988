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
			// Quit waits until the rewarded ad is closed.
			HZIncentivizedAd.SetDisplayListener (delegate (string adState, string adTag) {
				if (adState == "hide" || adState == "failed") {
					Application.Quit ();
				}
			});
			HZIncentivizedAd.Show ();

		} else {
			Application.Quit ();
		}
	}
}
