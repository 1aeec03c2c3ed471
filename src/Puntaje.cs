/*
 * Counts 2D trigger entries from objects tagged FiguraTetri in Contador, and once Contador reaches
 * meta, Update shows camarawin and hides personaje and joystick.
 */
using UnityEngine;
public class Puntaje : MonoBehaviour
{
    public int meta;
    public int Contador;
    public GameObject Instanciador;
    public GameObject Instanciador2;
    public GameObject camarawin;
    public GameObject personaje;
    public GameObject joystick;

    public virtual void  OnTriggerEnter2D(Collider2D hit)
    {
        if(hit.gameObject.tag == "FiguraTetri") ++Contador;
    }

    public virtual void  Update()
    {
        // Re-applied each frame once the goal is reached; switched objects stay so afterward.
        if(Contador >= meta)
        {
            // With meta at 0 or below, this branch runs on the very first frame.
            camarawin.SetActive(true);
            personaje.SetActive(false);
            joystick.SetActive(false);
        }
    }

    public virtual void  Main() {}
}
