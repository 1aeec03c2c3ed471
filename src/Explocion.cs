/*
 * Counts up time and, past Metatiempo, shows the win camera and hides the ship and joystick; a hit
 * by an object tagged "hielo" explodes this object and posts game over.
 */
using UnityEngine;

public class Explocion : MonoBehaviour {
	public float tiempo;
	
	public float velocidadtiempo = 0.8f;
	
	public float Metatiempo;
	
	public GameObject camaraGameOver;
	public string NivelACargar;
	public GameObject explocion;
	public GameObject cuadrado;
	public GameObject Joystick;
	// Use this for initialization
	
	public AudioClip itemSoundClip;
	public float itemSoundVolume = 1.0f;
	
	public GameObject camaraWin;
	public GameObject nave;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {	
		tiempo = tiempo + velocidadtiempo*Time.deltaTime;
		
		// With velocidadtiempo 0.8 and Metatiempo 8 this runs after 10 seconds, then again every
		// frame.
		if(tiempo> Metatiempo){
			camaraWin.SetActive(true);
			nave.SetActive(false);
			Joystick.SetActive(false);
		}
	}
	void OnTriggerEnter2D(Collider2D collider)
{
    if(collider.tag == "hielo")
{
			AudioSource.PlayClipAtPoint(itemSoundClip, Camera.main.transform.position, itemSoundVolume);
        Instantiate(explocion, transform.position, Quaternion.identity);
        // Destroy takes effect after this frame, so the lines below still run.
        Destroy(gameObject);
		
		camaraGameOver.SetActive(true);
		cuadrado.SetActive(true);
		Joystick.SetActive(false);
		NotificationCenter.DefaultCenter().PostNotification(this, "personajeHaMuerto");
		
		
}
}
}
