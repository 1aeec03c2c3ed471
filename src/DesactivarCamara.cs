/*
 * When the player enters this trigger, plays a clip and activates BloqueS; the trigger object is
 * destroyed on any contact, player or not.
 */
using UnityEngine;

public class DesactivarCamara : MonoBehaviour {
	public GameObject BloqueS;
	public AudioClip itemSoundClip;
	public float itemSoundVolume = 1.0f;
	// Use this for initialization
	void Start () {
		
	}
	
	void OnTriggerEnter2D(Collider2D collider) {
		if (collider.tag == "Player"){
			AudioSource.PlayClipAtPoint(itemSoundClip, Camera.main.transform.position, itemSoundVolume);
			BloqueS.SetActive(true);
		}
		
		Destroy(gameObject);
	}
}
