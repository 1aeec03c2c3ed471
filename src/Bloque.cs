using UnityEngine;

public class Bloque : MonoBehaviour {
	private bool haColisionadoConElJugador;
	public int puntosGanados = 1;
	
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	void OnCollisionEnter2D(Collision2D collision)
	{
		// The flag makes each block award puntosGanados only once, however often the player
		// touches it.
		if(!haColisionadoConElJugador && collision.gameObject.tag == "Player")
		{
			haColisionadoConElJugador = true;
			NotificationCenter.DefaultCenter().PostNotification(this, "IncrementarPuntos", puntosGanados);
			
		}
	}
	
}
