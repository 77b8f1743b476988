/*
 * Controls the human form. Each physics step, the vertical joystick axis drives the animator's
 * speed values. Punch and Kick play attack animations. Hits from EPunch or EKick colliders cost
 * health, and at zero the controls are hidden and the lose screen is shown. Contact with layer 10
 * sets grounded and readytoLand through delayed calls, and these flags decide when a jump lands.
 * Jump only sets the animation flag, and Force applies the upward push.
 */
using UnityEngine;
using UnityEngine.UI;

public class HumanScript : MonoBehaviour {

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

	public HumanAnimationStates currentState;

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
		// Both animator speed parameters are fed the same vertical axis value.
		anim.SetFloat ("Speed", v);
		anim.SetFloat ("SpeedN", v);

	}



	public void Punch(){
		anim.Play ("Attack");

	}

	public void Kick(){
		anim.Play ("Kick");


	}
	void OnTriggerEnter(Collider other){

		if( other.gameObject.tag == "EPunch" || other.gameObject.tag == "EKick"){

			anim.Play ("Hitimpact");
			// With the default amount of 5 and 100 starting health, the twentieth hit reaches
			// zero.
			currentHealth -= amount;
			healthSlider.value = currentHealth;
			if (currentHealth <= 0) {
				anim.SetBool ("Death", true);
				Controls.SetActive (false);
				youLose.SetActive (true);

			}
		}

	}

	public void Jump(){
		anim.SetBool ("Jump", true);



	}
	public void Force(){
		rigi.AddForce (Vector3.up * jumpSpeed);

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
			// A landReadyN call is queued on every physics step of contact, and each one clears
			// readytoLand 0.5 seconds later.
			Invoke ("landReadyN", 0.5f);
		}

		// Example: leaving the ground at t=0 sets readytoLand at 0.5s. A touchdown at 1.0s ends
		// the jump and plays the particles on each contact step until a queued clear lands at
		// about 1.5s.
		if (collision.gameObject.layer == 10 && readytoLand == true) {
			anim.SetBool ("Jump", false);

			par1.Play ();
			par2.Play ();
			par3.Play ();
		}
	}


	void OnCollisionExit(Collision collision)
	{
		if (collision.gameObject.layer == 10) {
			grounded = false;
			// The 0.5-second delay keeps readytoLand false right after takeoff, so grazing
			// contacts do not count as a landing.
			Invoke ("landReady", 0.5f);


		}
	}
	/// <summary>
	/// The attack colliders hit enemies only while enabled, and these four methods switch them on
	/// and off.
	/// </summary>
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
}
