/*
 * Slides the object along its local x axis at velocidad units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class trampa : MonoBehaviour
{
	public float velocidad;

	public virtual void Update()
	{
		transform.Translate(velocidad * Time.deltaTime, 0f, 0f);
	}

	public virtual void Main()
	{
	}
}
