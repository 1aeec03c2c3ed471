/*
 * Counts trigger hits from objects tagged hielo, spawning textura at each; once vidas reaches
 * metaBoos, Update hides nave and Joystick, shows camaraWin, removes this object and spawns
 * explocion.
 */
using System;
using UnityEngine;

[Serializable]
public class vidaFigura : MonoBehaviour
{
	public int metaBoos;

	public int vidas;

	public GameObject explocion;

	public GameObject textura;

	public GameObject camaraWin;

	public GameObject Joystick;

	public GameObject nave;

	public virtual void OnTriggerEnter2D(Collider2D hit)
	{
		if (hit.gameObject.tag == "hielo")
		{
			vidas++;
			Instantiate(textura, transform.position, transform.rotation);
		}
	}

	public virtual void Update()
	{
		if (vidas >= metaBoos)
		{
			nave.SetActive(false);
			Joystick.SetActive(false);
			camaraWin.SetActive(true);
			// Destroy is deferred until the frame ends, so the next line still reads this
			// transform.
			Destroy(gameObject);
			Instantiate(explocion, transform.position, transform.rotation);
		}
	}

	public virtual void Main()
	{
	}
}
