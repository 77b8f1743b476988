using UnityEngine;

public class feedback : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Opens the game's store listing through the device's URL handler.
	/// </summary>
	public void OnMouseDown(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.herogame");
	}
}
