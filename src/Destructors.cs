/*
 * Removes its own game object one second after Start runs.
 */
using UnityEngine;
public class Destructors : MonoBehaviour
{
    public virtual void Start()
    {
        Destroy(gameObject, 1);
    }

    public virtual void Update() {}

    public virtual void  Main() {}
}
