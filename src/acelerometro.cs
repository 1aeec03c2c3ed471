/*
 * Moves this object vertically by the device tilt each frame, then clamps its world y to between
 * -4.2 and 3.74.
 */
using UnityEngine;
public class acelerometro : MonoBehaviour
{
    public virtual void  Update()
    {
        transform.Translate(0, Input.acceleration.y, 0);
        var posicionY = Mathf.Clamp(transform.position.y, -4.2f, 3.74f);
        var posicion = transform.position;
        transform.position = new Vector3(posicion.x, posicionY, posicion.z);
    }

    public virtual void  Main() {}
}
