/*
 * Moves the object's local x back and forth along a sine wave every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class ArrowButtons : MonoBehaviour
{
    public float bounceX;
    public float bounceSpeed;

    public virtual void Start() {}

    public virtual void Update()
    {
        // Only x is overwritten. It swings between -bounceX and +bounceX, and one cycle takes
        // 2π/bounceSpeed seconds.
        float offset = Mathf.Sin(Time.time * this.bounceSpeed) * this.bounceX;
        Vector3 position = this.transform.localPosition;
        position.x = offset;
        this.transform.localPosition = position;
    }
}
