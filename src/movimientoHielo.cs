/*
 * Moves this object along local x at velocidadHielo units per second, 20 by default.
 */
using UnityEngine;
public class movimientoHielo : MonoBehaviour
{
    public float velocidadHielo = 20;

    public virtual void  Update()
    {
        transform.Translate(velocidadHielo * Time.deltaTime, 0, 0);
    }

    public virtual void  Main() {}
}
