using UnityEngine;
using Heyzap;
using UnityEngine.SceneManagement;

public class LoadingLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Stays on the loading screen for 4 seconds, then loads Level1. The banner shown from the
		// menu is hidden here.
		Invoke ("load", 4);

		HZBannerAd.Hide();

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void load(){
		SceneManager.LoadScene ("Level1");
	}
}
