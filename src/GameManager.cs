/*
 * Drives the swap between the Hulk form and the human form through the rage slider. In Hulk mode
 * (Transform false), rage drains at timer per second. At 0 the Hulk, its buttons and its controls
 * are turned off and the human is placed where the Hulk stood. In human mode, rage refills at
 * humanTimer per second, and at 100 the swap runs the other way. rageFull jumps the slider to 100.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;
using Heyzap;


public class GameManager : MonoBehaviour {
	public GameObject win;

	public int enemyCount;

	public GameObject youWin;

	public GameObject Hulk;
	public GameObject humanHulk;

	public Slider rageSlider;

	public float timer;

	public float humanTimer;

	public GameObject rageButton;

	public Vector3 hulkPosition;

	public Vector3 humanPosition;

	public GameObject hulkCamera;

	public GameObject humanCamera;

	public bool Transform;

	public ParticleSystem par;

	public ParticleSystem par2;

	public GameObject Punch;
	public GameObject Kick;
	public GameObject Jump;

	public GameObject HumanPunch;
	public GameObject HumanKick;
	public GameObject HumanJump;

	public float rageValue;



	// Use this for initialization
	void Start () {
		HZIncentivizedAd.Fetch();
	}
	
	// Update is called once per frame
	void Update () {

		// Read before this frame's change, so rageValue lags the slider by one frame.
		rageValue = rageSlider.value;


		if (Transform == true){
			// Example: humanTimer 10 refills the slider from 0 to 100 in 10 seconds.
			rageSlider.value += humanTimer * Time.deltaTime;

		}

		if (Transform == false){
			rageSlider.value -= timer * Time.deltaTime;
		}

		// The exact == 0 and == 100 tests rely on Slider clamping its value to its min and max, so
		// they need a slider range of 0 to 100.
		if (rageSlider.value == 0 && Transform == false) {

			// Carrying the position across makes the new form appear where the old one stood.
			hulkPosition = Hulk.transform.position;
			Hulk.SetActive (false);
			Punch.SetActive (false);
			Kick.SetActive (false);
			Jump.SetActive (false);
			humanHulk.transform.position = hulkPosition;
			humanHulk.SetActive (true);
			par.Play ();
			HumanPunch.SetActive (true);
			HumanKick.SetActive (true);
			HumanJump.SetActive (true);
			rageButton.SetActive(true);
			Transform = true;

		}
			

		if (rageSlider.value == 100 && Transform == true) {

			humanPosition = humanHulk.transform.position;
			humanHulk.SetActive (false);
			HumanPunch.SetActive (false);
			HumanKick.SetActive (false);
			HumanJump.SetActive (false);
			Hulk.transform.position = humanPosition;
			Hulk.SetActive (true);
			par2.Play ();
			Punch.SetActive (true);
			Kick.SetActive (true);
			Jump.SetActive (true);
			rageButton.SetActive (false);
			Transform = false;

		}

	}

	public void RestartGame() {
		SceneManager.LoadScene("Level1");
	}

	void Win() {
		youWin.SetActive (true);
	}

	/// <summary>
	/// Rage is filled whether or not an ad is shown. In human mode, the next Update then turns the
	/// player back into the Hulk.
	/// </summary>
	public void rageFull(){

		if (HZIncentivizedAd.IsAvailable())
		{
			HZIncentivizedAd.Show();
		}

			rageSlider.value = 100f;

	}

}
