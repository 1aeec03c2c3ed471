/*
 * Waits for the "personajeHaMuerto" notification, then swaps the current music for the game-over
 * clip and shows the game-over camera and square.
 */
using UnityEngine;

public class ActivarGameOver : MonoBehaviour {

	// Use this for initialization
	void Start () {
		NotificationCenter.DefaultCenter().AddObserver(this, "personajeHaMuerto");
	}
	
	void personajeHaMuerto(Notification notificacion){
		audio.Stop();
		audio.clip = gameOverClip;
		// Looping is turned off so the game-over clip plays once.
		audio.loop =false;
		audio.Play();
		camaraGameOver.SetActive(true);
		cuadrado.SetActive(true);
	}
	// Update is called once per frame
	void Update () {
	
	}
	
	public GameObject camaraGameOver;
	public AudioClip gameOverClip;
	public GameObject cuadrado;
}
