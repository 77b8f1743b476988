using UnityEngine;

/// <summary>
/// Mission trigger. Entering shows the NPC camera for 4 s, then activates the enemies and counts
/// Surrender-tagged objects every frame.
/// </summary>
public class MissionPointScript : MonoBehaviour {

	public GameObject mainCam;

	public GameObject npcCam;

	public GameObject[] enemies;
	public int enemyCount = 3;

	public GameObject Image;

	public GameObject youWin;

	public bool Check;

	public GameObject Civi;

	public GameObject Civi2;

	public GameObject Capsule;

	private bool die;



	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if (Check) {
			// Only active objects are found, so the count drops as they are turned off.
			enemyCount = GameObject.FindGameObjectsWithTag ("Surrender").Length;
		}
		// Runs once: Civi2 and Capsule are turned on, Win and Destroy are queued, and Update is
		// then turned off.
		if (enemyCount == 0) {
			//end Mission

			Invoke ("Win", 2f);
			Civi2.SetActive (true);
			Capsule.SetActive (true);
			Civi.GetComponent<bl_MiniMapItem>().DestroyItem (die);
			Invoke ("Destroy", 4);
			enabled = false;
		}

	}
	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Player") {
			mainCam.SetActive (false);
			npcCam.SetActive (true);
			Image.SetActive (true);
			Invoke ("enemyActivate", 4);
		}
	}

	void enemyActivate(){
		// This version leaves Image on after the camera switch back.
		npcCam.SetActive (false);
		mainCam.SetActive (true);

		foreach(GameObject character in enemies){
			character.SetActive (true);


		}

		Check = true;

	}
	void Destroy(){
		youWin.SetActive (false);
		Destroy (this.gameObject);
	}

	void Win() {
		youWin.SetActive (true);
	}

	void cam(){
		mainCam.SetActive (false);
		npcCam.SetActive (true);
		Image.SetActive (true);
	}
}
