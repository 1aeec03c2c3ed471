/*
 * Slides along local x at velocidad per second and stops once world x rises above -7.78.
 */
using UnityEngine;
public class foto2 : MonoBehaviour
{
    public float velocidad;

    public virtual void Start() {}

    public virtual void  Update()
    {
        transform.Translate(velocidad * Time.deltaTime, 0, 0);
        if(transform.position.x > -7.78f) velocidad = 0;
    }

    public virtual void  Main() {}
}
