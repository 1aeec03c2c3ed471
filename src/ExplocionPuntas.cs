/*
 * Awards puntosGanados points through the "IncrementarPuntos" notification, plays a clip and
 * spawns an explosion when hit by an object tagged "hielo".
 */
using UnityEngine;

public class ExplocionPuntas : MonoBehaviour {
	public GameObject explocion;
	public int puntosGanados = 15;
	public AudioClip itemSoundClip;
	public float itemSoundVolume = 1.0f;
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
			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", puntosGanados);
        AudioSource.PlayClipAtPoint(itemSoundClip, Camera.main.transform.position, itemSoundVolume);
         Instantiate(explocion, transform.position, Quaternion.identity);
	}
		// Outside the tag check, so any trigger contact removes the object, with points awarded
		// only for "hielo" hits.
		Destroy(gameObject);
	}
}
