/*
 * Runs the in-game exit dialog. back opens it. no shows an interstitial ad and closes it. yes
 * shows a rewarded ad if one is loaded, then loads MainMenu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Heyzap;

public class backtomain : MonoBehaviour {

	public static string OutputMessage
	{
		set{ outputMessage = value;}
	}
	private static string outputMessage = string.Empty;
	private float deltaTime = 0.0f;

	public GameObject exitGUI;
	public GameObject pausemenu;
	// Use this for initialization
	void Start () {
		// Fetched at Start so that IsAvailable in yes can report a loaded ad.
		HZIncentivizedAd.Fetch ();

	}
	
	// Update is called once per frame
	void Update () {

		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;



	}
	public void no(){
		HZInterstitialAd.Show ();
		exitGUI.SetActive (false);

	}
	public void yes(){
		if (HZIncentivizedAd.IsAvailable ()) {
			HZIncentivizedAd.Show ();

		}
		// Loads the menu right away, whether or not an ad was shown.
		Application.LoadLevel ("MainMenu");
	}
	public void back(){
		exitGUI.SetActive (true);
	}
}
