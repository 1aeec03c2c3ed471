/*
 * Each frame, Fire1 spawns bala at this object's position and rotation, and Pause toggles the
 * game's time scale.
 */
using UnityEngine;
public class Disparar : MonoBehaviour
{
    public GameObject bala;

    public virtual void  Update()
    {
        if(CFInput.GetButtonDown("Fire1")) Instantiate(bala, transform.position, transform.rotation);
        if(CFInput.GetButtonDown("Pause"))
        {
            // Any nonzero scale, such as 0.5, pauses at 0, and a zero scale resumes at 1.
            if(Time.timeScale != 0) Time.timeScale = 0;
            else Time.timeScale = 1;
        }
    }

    public virtual void  Main() {}
}
