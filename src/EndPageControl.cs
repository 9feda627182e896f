using UnityEngine;

public class EndPageControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnBackToStartPage() {
		// The scene name must match a scene in the build settings.
		Application.LoadLevel("title 151102");
	}
	public void OnQuitGame() {
		Application.Quit ();
	}
}
