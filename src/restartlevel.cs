using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Heyzap;
using UnityEngine.SceneManagement;

public class restartlevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		HZIncentivizedAd.Fetch ();
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void OnMouseDown(){
		// timeScale survives scene loads, so it is reset first. Otherwise restarting from the
		// pause menu would load a frozen level.
		Time.timeScale = 1;
		if (HZIncentivizedAd.IsAvailable ()) {
			HZIncentivizedAd.Show ();

		}
		SceneManager.LoadScene("Level1");

	}
}
