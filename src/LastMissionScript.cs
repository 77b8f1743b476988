using UnityEngine;

/// <summary>
/// Last mission trigger. Entering shows the NPC camera and image for 4 s, then activates the
/// enemies and counts Surrender-tagged objects every frame.
/// </summary>
public class LastMissionScript : MonoBehaviour {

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
			// FindGameObjectsWithTag returns only active objects, so the count falls as those
			// objects are turned off.
			enemyCount = GameObject.FindGameObjectsWithTag ("Surrender").Length;
		}
		// The nonzero starting count keeps the mission from ending before the enemies are
		// activated.
		if (enemyCount == 0) {
			//end Mission

			Invoke ("Win", 2f);
			// Runs once: Update is then turned off, and the queued Win and Destroy still run.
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
		Image.SetActive (false);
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
