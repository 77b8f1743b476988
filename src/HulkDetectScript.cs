/*
 * Lets an enemy chase and attack the player from a trigger volume under it. Start takes the
 * animator, agent, follower and enemy script from the parents. While the active Player stays
 * inside the trigger, the enemy runs toward the player and faces them. Within distancemin, it
 * stops, picks a random value and fires its Punch trigger.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.Playables;

public class HulkDetectScript : MonoBehaviour {

	public Animator anim;
	public NavMeshAgent nav;
	public NavFollow navFollow;
	public Transform enemy;
	public GameObject player;
	public float distancemin = 1f;
	public float distance;
	public HulkEnemyScript enemyScript;
	public float random;


	// Use this for initialization
	void Start () {
		anim = GetComponentInParent<Animator>();
		nav = GetComponentInParent<NavMeshAgent>();
		navFollow = GetComponentInParent<NavFollow> ();
		enemyScript = GetComponentInParent<HulkEnemyScript> ();
	}
	
	// Update is called once per frame
	void Update () {

		// FindGameObjectWithTag returns only active objects, so each frame this picks up whichever
		// tagged form is currently active.
		player = GameObject.FindGameObjectWithTag ("Player");

	}
	void OnTriggerStay(Collider other ) {
		if (other.gameObject.tag == "Player" && !enemyScript.death) {
			distance = Vector3.Distance (enemy.position, player.transform.position);
			anim.SetBool ("Run", true);
			navFollow.enabled = true;
			nav.enabled = true;
			enemy.LookAt (player.transform.position);

			// Example: with distancemin 1, a player 0.8 away stops the enemy and starts a punch,
			// while one 1.2 away keeps it running.
			if (distance < distancemin && !enemyScript.death) {
				anim.SetBool ("Run", false);
				navFollow.enabled = false;
				nav.enabled = false;
				enemy.LookAt (player.transform.position);
				// The integer overload excludes its upper bound, so this gives 0, 1 or 2.
				enemyScript.random = Random.Range (0, 3);
				anim.SetTrigger ("Punch");
			} 
		}

			
	}
	void punch(){
		anim.SetTrigger ("Punch");
	}




}
