/*
 * Spawns the Explocion prefab at this object's position and rotation each time a collider tagged
 * hielo enters its trigger.
 */
using UnityEngine;
public class ActivarGameO : MonoBehaviour
{
    public GameObject Explocion;

    public virtual void Start() {}

    public virtual void OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "hielo") Instantiate(Explocion, transform.position, transform.rotation);
    }

    public virtual void  Main() {}
}
