/*
 * When a collider tagged Player enters its trigger, spawns BloqueS at this position and rotation
 * and destroys this object.
 */
using UnityEngine;
public class bloqueS : MonoBehaviour
{
    public GameObject BloqueS;

    public virtual void  OnTriggerEnter(Collider hit)
    {
        if(hit.gameObject.tag == "Player")
        {
            Instantiate(BloqueS, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }

    public virtual void  Main() {}
}
