using UnityEngine;
using UnityEngine.SceneManagement;

public class Reset : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Loads by name, so Level1 must be in the build's scene list.
	/// </summary>
	public void Restart(){
		SceneManager.LoadScene ("Level1");
	}
}
