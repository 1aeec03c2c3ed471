/*
 * When hit by an object tagged "hielo", plays a clip, spawns an explosion, shows the camera and
 * square, hides the joystick, posts "personajeHaMuerto" and destroys itself.
 */
using UnityEngine;

public class Explocion2 : MonoBehaviour {

		public GameObject explocion;
		public GameObject camara;
		public AudioClip itemSoundClip;
		public float itemSoundVolume = 1.0f;
		public GameObject cuadrado;
		public GameObject joystick;
		
		// Use this for initialization
		void Start () {
		}
		
		// Update is called once per frame
		void Update () {
		}
		void OnTriggerEnter2D(Collider2D collider)
	{
     if(collider.tag == "hielo")
	{
			AudioSource.PlayClipAtPoint(itemSoundClip, Camera.main.transform.position, itemSoundVolume);
         Instantiate(explocion, transform.position, Quaternion.identity);
			camara.SetActive (true);
			cuadrado.SetActive(true);
			joystick.SetActive(false);
			// Listeners such as ActivarGameOver react to this message by switching to the
			// game-over music.
			NotificationCenter.DefaultCenter().PostNotification(this, "personajeHaMuerto");
         Destroy(gameObject);
	}
	}
}
