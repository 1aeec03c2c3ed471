/*
 * Slides along local x at velocidad per second and stops once world x drops below 6.5.
 */
using UnityEngine;
public class foto4 : MonoBehaviour
{
    public float velocidad;

    public virtual void Start() {}

    public virtual void  Update()
    {
        transform.Translate(velocidad * Time.deltaTime, 0, 0);
        if(transform.position.x < 6.5f) velocidad = 0;
    }

    public virtual void  Main() {}
}
