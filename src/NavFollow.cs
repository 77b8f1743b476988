using UnityEngine;
using UnityEngine.AI;

public class NavFollow : MonoBehaviour {

	public GameObject Player;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Found again every frame, so the agent follows whichever tagged object is active. If none
		// is active, Player is null.
		Player = GameObject.FindGameObjectWithTag ("Player");
		var agent = GetComponent<NavMeshAgent> ();
		agent.destination = Player.transform.position;

	}

}
