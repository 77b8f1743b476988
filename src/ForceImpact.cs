/*
 * Knocks this object away when a punch or kick hits it. Start finds the Player-tagged object and
 * saves mat's color. A trigger hit from a collider tagged Punch or Kick plays the particles, turns
 * mat black and pushes the body upward and along the player's facing. Three seconds later, Destroy
 * hides the object and puts the saved color back.
 */
using UnityEngine;

public class ForceImpact : MonoBehaviour {

	private ParticleSystem par;

	public Transform target;

	public GameObject mat;

	public float force = 100;

	public float UpForce = 100;

	public HulkAnimationStates hulkstates;

	private Rigidbody rigi;

	private Animator hulkAnim;
	public PlayerScript player;




	public GameObject character;

	private Color carColor;

	// Use this for initialization
	void Start () {
		character = GameObject.FindGameObjectWithTag("Player");
		rigi = GetComponent<Rigidbody> ();
		hulkAnim = character.GetComponent<Animator>();
		player = hulkAnim.gameObject.GetComponent<PlayerScript>();
		par = GetComponent<ParticleSystem> ();
		// Saved once so Destroy can undo the black tint from a hit.
		carColor = mat.GetComponent<Renderer>().material.color;

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter(Collider col){

		
		if(col.gameObject.tag == "Punch"){
			par.Play ();
			mat.GetComponent<Renderer>().material.color = Color.black;
			rigi.AddForce (Vector3.up * UpForce);
			// The push follows the player's facing at the moment of the hit, not the direction the
			// hitting collider came from.
			rigi.AddForce (character.transform.forward * force);
			// Invoke finds the method by name, so this calls the class's own Destroy below, which
			// hides the object without destroying it.
			Invoke ("Destroy", 3);

		}
		else if(col.gameObject.tag == "Kick"){
			par.Play ();
			mat.GetComponent<Renderer> ().material.color = Color.black;
			rigi.AddForce (Vector3.up * UpForce);
			rigi.AddForce (character.transform.forward * force);
			Invoke ("Destroy", 3);

		}
	}
	void Destroy(){

		gameObject.SetActive (false);
		mat.GetComponent<Renderer> ().material.color = carColor;
	}
}
