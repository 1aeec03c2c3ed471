using UnityEngine;

public class BotonFaceBook : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		// Stops the main camera's music so only this button's sound plays.
		Camera.main.audio.Stop();
		this.audio.Play();
		Application.OpenURL("https://www.facebook.com/pages/ExampleStudio/000000000000000");
	}
}
