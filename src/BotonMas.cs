/*
 * Clicking this object's collider opens a fixed store page URL.
 */
using UnityEngine;
public class BotonMas : MonoBehaviour
{
    public virtual void  OnMouseDown()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=cl.Galvivan.ScorpionEscape");
    }

    public virtual void  Main() {}
}
