/*
 * Any left mouse press, not only one on this object, spawns barraCarga here and loads the
 * PilotoVirtual scene.
 */
using UnityEngine;
public class botonPilotoVirtual : MonoBehaviour
{
    public GameObject barraCarga;

    public virtual void  Update()
    {
        if(Input.GetMouseButtonDown(0))
        {
            Instantiate(barraCarga, transform.position, transform.rotation);
            Application.LoadLevel("PilotoVirtual");
        }
    }

    public virtual void  Main() {}
}
