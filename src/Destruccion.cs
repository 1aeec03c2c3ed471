/*
 * Destroys its own game object 0.3 seconds after it starts.
 */
using UnityEngine;
public class Destruccion : MonoBehaviour
{
    public virtual void Start()
    {
        Destroy(gameObject, 0.3f);
    }

    public virtual void Update() {}

    public virtual void  Main() {}
}
