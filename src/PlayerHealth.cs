using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds health settings. Only Awake sets currentHealth, to startingHealth; nothing here changes it
/// afterward.
/// </summary>
public class PlayerHealth : MonoBehaviour {

	public int currentHealth;
	public int startingHealth =100;
	public Slider healthSlider;
	public Image DamageImage;
	public float flashSpeed = 5f;
	public Color flashColor = new Color (1f, 0f, 0f, 0.1f);
	public bool damage = false;
	public int amount = 5;

	// Use this for initialization
	void Awake () {
		currentHealth = startingHealth;
		
	}
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
