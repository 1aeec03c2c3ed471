using UnityEngine;

public class CargarAnuncios : MonoBehaviour {
	public string NombreParaCargar = "Anuncios";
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
	Application.LoadLevel(NombreParaCargar);
		
	}
}
