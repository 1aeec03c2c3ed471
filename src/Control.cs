/*
 * Each frame, moves this object along its local y axis by the raw Vertical axis from CFInput,
 * scaled by velocidad and frame time.
 */
using UnityEngine;
public class Control : MonoBehaviour
{
    public float velocidad;

    public virtual void Start() {}

    public virtual void  Update()
    {
        transform.Translate(0, CFInput.GetAxisRaw("Vertical") * Time.deltaTime * velocidad, 0);
    }

    public virtual void  Main() {}
}
