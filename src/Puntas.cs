/*
 * Moves along local y at velocidad1 per second, and switches velocidad1 to -1 once world y exceeds
 * 3.450079.
 */
using UnityEngine;
public class Puntas : MonoBehaviour
{
    public float velocidad1;

    public virtual void  Update()
    {
        transform.Translate(0, velocidad1 * Time.deltaTime, 0);

        if(transform.position.y > 3.450079f) velocidad1 = -1;
    }

    public virtual void  Main() {}
}
