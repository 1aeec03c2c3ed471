/*
 * Clicking this object sets the attack animation flag, spawns an ice object and plays a clip;
 * Update clears the flag shortly after.
 */
using UnityEngine;

public class Animaciones : MonoBehaviour {
	public Animator  anim;
	private bool ataque;
		
	int valor;
	public float tiempo;
	
	public float velocidadtiempo = 0.8f;
	// Use this for initialization
	
	public GameObject hielo;
	public AudioClip itemSoundClip;
	public float itemSoundVolume = 1.0f;
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {	
		tiempo = tiempo + velocidadtiempo*Time.deltaTime;
		
		// With velocidadtiempo 0.8 the flag clears about 0.25 seconds after a click, since 0.2 /
		// 0.8 = 0.25.
		if(tiempo>0.2f){
			ataque = false;
			
			anim.SetBool("ataque",ataque);
		}
		
	}
	void OnMouseDown(){
		
		
		tiempo = 0f;	
		ataque = true;
		
		anim.SetBool("ataque",ataque);
		
		Instantiate(hielo, transform.position, Quaternion.identity);
		AudioSource.PlayClipAtPoint(itemSoundClip, Camera.main.transform.position, itemSoundVolume);
    
	}
	
	
}
