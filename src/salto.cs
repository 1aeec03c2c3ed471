using UnityEngine;

public class salto : MonoBehaviour {
	public int botonCaja;
	public float fuerzaSalto = 7f;
	
	// Update is called once per frame
	void Update () {
		// Caja sets botonCaja to 1 on a tap; it goes back to 0 so each tap gives one jump.
		if(botonCaja == 1){
			rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, fuerzaSalto);
			botonCaja = 0;
		}
	}
}
