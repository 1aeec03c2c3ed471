/*
 * Bounces along local y starting at speed -5: speed becomes 5 below world y -4.438181 and -5 above
 * 3.450079.
 */
using UnityEngine;
public class puntas2 : MonoBehaviour
{
    public float velocidad1 = -5;

    public virtual void  Update()
    {
        transform.Translate(0, velocidad1 * Time.deltaTime, 0);

        if(transform.position.y < -4.438181f)
        {
            velocidad1 = 0;
            velocidad1 = 5;
        }

        if(transform.position.y > 3.450079f) velocidad1 = -5;
    }

    public virtual void  Main() {}
}
