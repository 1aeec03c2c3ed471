/*
 * Moves this object along local y at velocidad units per second, and shows an ad when its 2D
 * trigger meets an object tagged AbrirPublicidad.
 */
using UnityEngine;
public class Insertarpublicidad : MonoBehaviour
{
    public float velocidad;

    public virtual void  Update()
    {
        transform.Translate(0, velocidad * Time.deltaTime, 0);
    }

    public virtual void  OnTriggerEnter2D(Collider2D hit)
    {
        if(hit.gameObject.tag == "AbrirPublicidad")
        {
            AdBuddizBinding.ShowAd();
        }
    }

    public virtual void  Main() {}
}
