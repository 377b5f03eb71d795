/*
 * Places the object in local space from a normalised pos, multiplying x by the camera aspect so
 * horizontal placement follows screen width. It also runs in the editor.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class ScreenPositioner : MonoBehaviour
{
    public Vector3 pos;
    public Camera cam;
    public float multiplier;

    public ScreenPositioner()
    {
        this.multiplier = 1;
    }

    public virtual void Start() {}

    public virtual void Update()
    {
        float scale;
        Vector3 position;
        // With no camera assigned, the main camera's aspect is used, and neither orthographic
        // scaling nor multiplier applies.
        if (this.cam == null && Camera.main)
        {
            position = this.transform.localPosition;
            position.y = this.pos.y;
            this.transform.localPosition = position;
            position = this.transform.localPosition;
            position.x = this.pos.x * Camera.main.aspect;
            this.transform.localPosition = position;
        }
        if (this.cam)
        {
            scale = 1;
            if (this.cam.orthographic)
                scale = scale * this.cam.orthographicSize / 2;
            position = this.transform.localPosition;
            position.y = this.pos.y * scale * this.multiplier;
            this.transform.localPosition = position;
            position = this.transform.localPosition;
            position.x = this.pos.x * this.cam.aspect * scale * this.multiplier;
            this.transform.localPosition = position;
        }
    }
}
