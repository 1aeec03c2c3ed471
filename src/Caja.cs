using UnityEngine;

public class Caja : MonoBehaviour {
	public salto acceder;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		// Repeated taps leave botonCaja at 1, and nothing here resets it.
		acceder.botonCaja = 1;
		
	}
}
