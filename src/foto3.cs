/*
 * Slides along local y at velocidad per second and stops once world y rises above -5.5.
 */
using UnityEngine;
public class foto3 : MonoBehaviour
{
    public float velocidad;

    public virtual void Start() {}

    public virtual void  Update()
    {
        transform.Translate(0, velocidad * Time.deltaTime, 0);
        if(transform.position.y > -5.5f) velocidad = 0;
    }

    public virtual void  Main() {}
}
