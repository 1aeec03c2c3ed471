using UnityEngine;

public class DestructorDeHielo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Only a "pared" collider removes this shot. Other triggers leave it alive.
	/// </summary>
	void OnTriggerEnter2D(Collider2D collider) {
		if (collider.tag == "pared"){
		
		Destroy(gameObject);
		}
	}
}
