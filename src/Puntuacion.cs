using UnityEngine;

public class Puntuacion : MonoBehaviour {
	public int puntuacion = 0;
	
	// Use this for initialization
	void Start () {
		NotificationCenter.DefaultCenter().AddObserver(this, "IncrementarPuntos");
	}
	
	/// <summary>
	/// Adds the points that Bloque and ExplocionPuntas post. A score past the record raises it and
	/// saves it.
	/// </summary>
	void IncrementarPuntos(Notification notificacion){
		puntuacion += (int)notificacion.data;
		
		if(EstadoJuego.estadoJuego != null && puntuacion > EstadoJuego.estadoJuego.puntuacionMaxima){
			EstadoJuego.estadoJuego.puntuacionMaxima = puntuacion;
			EstadoJuego.estadoJuego.guardar();
		}
	}
}
