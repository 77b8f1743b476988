/*
 * Tracks an enemy's health and death. Awake sets health to 200. Colliders tagged Punch or Kick
 * deal damage on any entry. The human's HPunch and HKick colliders deal damage only while
 * HumanScript reports the matching state, which Update copies every frame. At zero health the
 * enemy stops navigating, is pushed along target's forward, plays its death animation, leaves the
 * minimap, hides its Surrender object and is deactivated after 4 seconds.
 */
using UnityEngine;
using UnityEngine.AI;

public class HulkEnemyScript : MonoBehaviour {

	private Rigidbody rigi;
	public bool walk = true;
	private Animator anim;

	public Transform target;

	public float forceImpact = 100f;

	public EnemyAnimationStates currentState;

	public float enemySpeed = 50f;

	public float distancemin = 0.4f;

	public Collider child;

	public HulkAnimationStates hulkstates;

	public HumanAnimationStates humanStates;

	public float EnemyHealth;

	public float playerHit = 10f;

	public bool death;

	public GameObject Surrender;

	public float distance;

	public float random;

	/// <summary>
	/// With the default playerHit of 10, 200 health takes 20 hits.
	/// </summary>
	private float startingHealth = 200;

	private bool die;



	private Animator hulkAnim;
	public PlayerScript player;
	public GameObject character;

	private Animator humanAnim;
	public HumanScript human;
	public GameObject humanCharacter;


	public GameObject Punch;

	public GameObject kick;


	// Use this for initialization
	void Awake () {
		
		EnemyHealth = startingHealth;


	}

	void Start () {
		anim = GetComponent<Animator> ();
		rigi = GetComponent<Rigidbody> ();
		hulkAnim = character.GetComponent<Animator>();
		player = hulkAnim.gameObject.GetComponent<PlayerScript>();
		humanAnim = humanCharacter.GetComponent<Animator>();
		human = humanAnim.gameObject.GetComponent<HumanScript>();
	}
	
	// Update is called once per frame
	void Update () {
		




		random = player.random;

		// This copy is what the HPunch and HKick checks in OnTriggerEnter compare against.
		humanStates = human.currentState;

	}
	void OnTriggerEnter(Collider col){

		// A dead enemy takes no more hits during its death animation.
		if (death) {
			return;
		}
		if(col.gameObject.tag == "Punch"){

			anim.Play ("GotHit");
			enemyDie (playerHit);
		}
		if(col.gameObject.tag == "Kick" ){
			anim.Play ("GotHit");
			enemyDie (playerHit);
		}
	
		// Stops a human hit collider from dealing damage when it enters outside the matching
		// attack state.
		if (col.gameObject.tag == "HPunch" && humanStates == HumanAnimationStates.Punch) {
			anim.Play ("GotHit");
			enemyDie (playerHit);
		}
		if (col.gameObject.tag == "HKick" && humanStates == HumanAnimationStates.Kick) {
			anim.Play ("GotHit");
			enemyDie (playerHit);

		}
	}
	public void EnemyAttack(){
		Punch.GetComponent<Collider> ().enabled = true;
	}

	public void EnemyAttackOff(){
		Punch.GetComponent<Collider> ().enabled = false;
	}
		

	public void enemyDie(float amount){

		EnemyHealth -= amount;

		if (EnemyHealth <= 0) {
			GetComponent<NavMeshAgent> ().enabled = false;
			GetComponent<NavFollow> ().enabled = false;
			rigi.AddForce (target.transform.forward * forceImpact);

			anim.SetBool ("Death", true);
			// Setting death makes OnTriggerEnter ignore further hits and makes HulkDetectScript
			// stop chasing.
			death = true;
			GetComponent<bl_MiniMapItem>().DestroyItem (die);
			// Mission scripts count active Surrender-tagged objects, so hiding this lowers that
			// count and can end the mission at zero.
			Surrender.SetActive (false);
			// The 4-second delay leaves time for the death animation before the object disappears.
			Invoke ("disable", 4);
		}

	}
	void disable(){
		gameObject.SetActive (false);
	}
}
