/*
 * Every frame, switches camaraH off whenever RuntimeServices reports it equal to true.
 */
using UnityEngine;
using Boo.Lang.Runtime;
public class CamaraHongo : MonoBehaviour
{
    public GameObject camaraH;

    public virtual void  Update()
    {
        if(RuntimeServices.EqualityOperator(camaraH, true)) camaraH.SetActive(false);
    }

    public virtual void  Main() {}
}
