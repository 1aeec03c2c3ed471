/*
 * Spawns a copy of figura1 at this object's position and rotation on every frame.
 */
using UnityEngine;
public class spawnerbulletEnem : MonoBehaviour
{
    public GameObject figura1;

    public virtual void  Update()
    {
        Instantiate(figura1, transform.position, transform.rotation);
    }

    public virtual void  Main() {}
}
