using UnityEngine;

public class ActivarCamara : MonoBehaviour {
	public GameObject CamaraH;
	public AudioClip itemSoundClip;
	public float itemSoundVolume = 1.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Any trigger destroys this pickup, but only a Player contact plays the sound and activates
	/// CamaraH.
	/// </summary>
	void OnTriggerEnter2D(Collider2D collider) {
		if (collider.tag == "Player"){
			AudioSource.PlayClipAtPoint(itemSoundClip, Camera.main.transform.position, itemSoundVolume);
			CamaraH.SetActive(true);
		}
		
		Destroy(gameObject);
	}
}
