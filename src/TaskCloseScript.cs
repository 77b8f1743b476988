using UnityEngine;
using Heyzap;

public class TaskCloseScript : MonoBehaviour {

	public GameObject image;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Every close also requests an interstitial ad before hiding the image.
	/// </summary>
	public void close(){
		HZInterstitialAd.Show ();
		image.SetActive (false);
	}
}
