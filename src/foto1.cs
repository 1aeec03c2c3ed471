/*
 * Slides along local x at velocidad per second and stops once world x drops below 18.
 */
using UnityEngine;
public class foto1 : MonoBehaviour
{
    public float velocidad;

    public virtual void Start() {}

    public virtual void  Update()
    {
        transform.Translate(velocidad * Time.deltaTime, 0, 0);
        if(transform.position.x < 18f) velocidad = 0;
    }

    public virtual void  Main() {}
}
