/*
 * Pauses the game when clicked by stopping time and audio and showing the pause menu. Update keeps
 * a smoothed frame time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

public class Pause : MonoBehaviour {


	public static string OutputMessage
	{
	set{ outputMessage = value;}
	}
	private static string outputMessage = string.Empty;
	private float deltaTime = 0.0f;

	public GameObject pausemenu;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// Moves 10% toward the latest frame time: 0.02 then 0.03 gives 0.021.
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;



	}
	public void OnMouseDown(){

		Time.timeScale = 0;
		AudioListener.pause = true;
		pausemenu.SetActive (true);

	}
}
