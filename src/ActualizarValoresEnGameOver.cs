using UnityEngine;

public class ActualizarValoresEnGameOver : MonoBehaviour {
	public TextMesh total;
	public TextMesh record;
	public Puntuacion puntuacion;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	
	}
	
	/// <summary>
	/// Refreshes on every enable. Without an EstadoJuego instance, the record text keeps its scene
	/// value.
	/// </summary>
	void OnEnable(){
		
		total.text = (puntuacion.puntuacion).ToString();
		
		if(EstadoJuego.estadoJuego != null){
			record.text =  (EstadoJuego.estadoJuego.puntuacionMaxima).ToString();
		}
	}
}
