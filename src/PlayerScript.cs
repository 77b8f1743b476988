/*
 * Controls the Hulk form. It reads input and handles damage and ground contact the same way
 * HumanScript does. Attacks fire animator triggers, and HulkBehaviourScript writes currentState as
 * animator states are entered. A hit also rolls random, which HulkEnemyScript copies. Jumping
 * hides the punch and kick buttons until landing. Takeoff, and any Floor landing that counts,
 * spawn a groundBreak copy, and 2.5 seconds after leaving layer 10 the body is pushed back down.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerScript : MonoBehaviour {

	public GameObject groundBreak;

	public float speed = 10;
	private float h; 
	public float v;
	public float jumpSpeed = 100;
	public int currentHealth;
	public int startingHealth =100;
	public Slider healthSlider;
	public Slider rageSlider;
	public Image DamageImage;
	public float flashSpeed = 5f;
	public Color flashColor = new Color (1f, 0f, 0f, 0.1f);
	public bool damage = false;
	public int amount = 5;
	public int random;

	private Rigidbody rigi;

	private Animator anim;

	/// <summary>
	/// Set from outside by HulkBehaviourScript.OnStateEnter rather than in this class.
	/// </summary>
	public HulkAnimationStates currentState;

	private HulkEnemyScript enemy;



	public EnemyAnimationStates enemyStates;


	public GameObject youLose;

	public GameObject Controls;

	public bool grounded;

	public bool readytoLand;

	public ParticleSystem par1;
	public ParticleSystem par2;
	public ParticleSystem par3;


	public GameObject punch;

	public GameObject kick;


	public GameObject punchButton;
	public GameObject kickButton;

	// Use this for initialization
	void Awake () {

		currentHealth = startingHealth;

	}
	void Start () {
		rigi = GetComponent<Rigidbody> ();
		anim = GetComponent<Animator> ();

	}
	
	// Update is called once per frame
	void Update () {
		



	}
	void FixedUpdate(){


		h = ETCInput.GetAxis("Horizontal");

		v = ETCInput.GetAxis("Vertical");
		anim.SetFloat ("Speed", v);
		anim.SetFloat ("SpeedN", v);

	}



	public void Punch(){
		anim.SetTrigger ("Punch");
	}

	public void Kick(){
		anim.SetTrigger ("Kick");


	}
	void OnTriggerEnter(Collider other){

		if( other.gameObject.tag == "EPunch" || other.gameObject.tag == "EKick"){
			// The integer overload excludes 2, so this yields 0 or 1.
			random = Random.Range (0, 2);

			anim.Play ("Hitimpact");
			currentHealth -= amount;
			healthSlider.value = currentHealth;
			if (currentHealth <= 0) {
				anim.SetBool ("Death", true);
				Controls.SetActive (false);
				youLose.SetActive (true);
				// With the collider disabled on the next line, turning gravity off keeps the body
				// from dropping through the floor.
				rigi.useGravity = false;

				GetComponent<Collider> ().enabled = false;

			}
		}

	}

	public void Jump(){
		anim.SetBool ("Jump", true);
		// Hiding the attack buttons blocks attacks in the air. The landing branch of
		// OnCollisionStay shows them again.
		punchButton.SetActive (false);
		kickButton.SetActive (false);



	}
	public void Force(){
		rigi.AddForce (Vector3.up * jumpSpeed);
		// Spawns the ground-break effect at the takeoff point.
		ground ();
		grounded = false;
	}

	void landReadyN(){
		readytoLand = false;
	}
	void landReady(){
		readytoLand = true;
	}

	void OnCollisionStay (Collision collision)
	{
		if (collision.gameObject.layer == 10) {

			grounded = true;
			Invoke ("landReadyN", 0.5f);
		}

		if (collision.gameObject.layer == 10 && readytoLand == true) {
			anim.SetBool ("Jump", false);
			punchButton.SetActive (true);
			kickButton.SetActive (true);
		}
	}


	void OnCollisionExit(Collision collision)
	{
		if (collision.gameObject.layer == 10) {
			grounded = false;
			// Example: readytoLand turns true 1 second after leaving layer 10, and at 2.5 seconds
			// a downward force equal to the takeoff force (jumpSpeed) is applied.
			Invoke ("landReady", 1f);
			Invoke ("downForce", 2.5f);


		}
	}
	void CollisionOn(){
		punch.GetComponent<Collider> ().enabled = true;

	}
	void CollisionOff(){
		punch.GetComponent<Collider> ().enabled = false;
	}

	void CollisionOnK(){
		kick.GetComponent<Collider> ().enabled = true;

	}
	void CollisionOffK(){
		kick.GetComponent<Collider> ().enabled = false;
	}

	void particlePlay(){
		par1.Play ();
		par2.Play ();
		par3.Play ();
	}
	void waitG(){
		groundBreak.SetActive(false);
	}

	void particlePlay2(){
		par1.Play ();
		par2.Play ();
		par3.Play ();
	}

	void ground(){
		// Only the spawned copy is destroyed after 5 seconds, and the groundBreak prefab reference
		// stays usable.
		GameObject temp = Instantiate (groundBreak, transform.position, Quaternion.Euler(0f, 0f, 0f));
		Destroy (temp, 5);

	}

	void OnCollisionEnter (Collision collision)
	{
		// Landing effects spawn only once readytoLand is set, which is at least 1 second after
		// leaving layer 10.
		if (collision.gameObject.tag == "Floor" && readytoLand == true) {
			ground ();
		}
	}

	void downForce(){
		rigi.AddForce (Vector3.down * jumpSpeed);
	}


}
