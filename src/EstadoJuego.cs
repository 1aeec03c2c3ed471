/*
 * Keeps one persistent EstadoJuego holding the best score, loads it from a file in Start and
 * writes it back when guardar is called.
 */
using UnityEngine;
using System.IO;

[System.Serializable]
public class DatosAGuardar{
	public int puntuacionMaxima;
}

public class EstadoJuego : MonoBehaviour {
	
	public static EstadoJuego estadoJuego;
	
	
	public int puntuacionMaxima;
	
	private string rutaArchivo;
	
	
	// Use this for initialization
	void Start () 
	{
		cargar ();
	}
	
	void Awake(){
		rutaArchivo = Application.persistentDataPath + "/Datos.dat";	
		
		// The first instance becomes the shared one and survives scene loads; later copies destroy
		// themselves so only one score holder remains.
		if(estadoJuego == null){
			estadoJuego = this;
			DontDestroyOnLoad(this.gameObject);
		}
		else if(estadoJuego != this){
			Destroy(this.gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void guardar(){
		// File.Create replaces any earlier file, so only the latest score is kept.
		FileStream archivo = File.Create(rutaArchivo);
		BinaryWriter escritor = new BinaryWriter(archivo);
		
		DatosAGuardar datos = new DatosAGuardar();
		datos.puntuacionMaxima = puntuacionMaxima;
		escritor.Write(datos.puntuacionMaxima);
		
		escritor.Close();
		
	}
	
	private void cargar(){
		if(File.Exists(rutaArchivo)){
			FileStream archivo = File.Open(rutaArchivo, FileMode.Open);
			BinaryReader lector = new BinaryReader(archivo);
			
			DatosAGuardar datos = new DatosAGuardar();
			// A file of any length other than four bytes leaves the loaded score at zero.
			if(archivo.Length == sizeof(int)){
				datos.puntuacionMaxima = lector.ReadInt32();
			}
			puntuacionMaxima = datos.puntuacionMaxima;
			
			lector.Close();
		}
		else{
			puntuacionMaxima = 0;
		}
	}
}
