/*
 * Spins this object about its z axis at velocidad degrees per second.
 */
using UnityEngine;
public class Rotacion : MonoBehaviour
{
    public float velocidad;

    public virtual void  Update()
    {
        transform.Rotate(0, 0, velocidad * Time.deltaTime);
    }

    public virtual void  Main() {}
}
