using UnityEngine;

public class moreapps : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Opens the publisher's store listing through the device's URL handler.
	/// </summary>
	public void OnMouseDown(){


				Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");


	}
}
