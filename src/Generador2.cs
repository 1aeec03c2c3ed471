using UnityEngine;

public class Generador2 : MonoBehaviour {
	public GameObject[] obj;
	public float tiempoMin = 1f;
	public float tiempoMax = 2f;
					
	// Use this for initialization
	void Start () {
		
		generar ();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void generar(){
		// obj must hold at least one prefab. The integer Random.Range excludes its max, so every
		// index can be chosen.
		Instantiate(obj[Random.Range(0,obj.Length)], transform.position, Quaternion.identity);
		// Reschedules itself until the object is destroyed.
		Invoke ("generar", Random.Range(tiempoMin,tiempoMax));
	}
}
