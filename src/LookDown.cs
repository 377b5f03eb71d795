/*
 * Keeps the object 50 units above a target given through SetParent, updating in LateUpdate, and
 * aims it along the target's facing.
 */
using System;
using UnityEngine;

[Serializable]
public class LookDown : MonoBehaviour
{
    private GameObject par;
    private Vector3 heading;

    public virtual void Start() {}

    public virtual void SetParent(GameObject go)
    {
        this.par = go;
    }

    public virtual void LateUpdate()
    {
        if (this.par)
        {
            this.heading = this.par.transform.forward;
            // Zeroing y keeps the aim point at the target's height, so the view looks steeply down
            // at a spot one unit ahead of the target.
            this.heading.y = 0;
            this.transform.position =
                this.par.transform.position + Vector3.up * 50;
            this.transform.LookAt(this.par.transform.position + this.heading);
        }
    }
}
