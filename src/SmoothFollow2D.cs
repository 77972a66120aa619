/*
 * Eases this object toward a target on the x and y axes each frame, leaving z unchanged; Start
 * caches the transform that Update then moves.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow2D : MonoBehaviour
{
    public Transform target;
    public float smoothTime = 0.3f;
    private Transform thisTransform;
    private Vector2 velocity;

    public virtual void Start()
    {
        thisTransform = transform;
    }

    public virtual void Update()
    {
        // Each axis keeps its own speed in velocity across frames, and smoothTime sets roughly how
        // long the catch-up takes.
        float x = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, smoothTime);
        this.thisTransform.position = new Vector3(x, thisTransform.position.y, thisTransform.position.z);
        float y = Mathf.SmoothDamp(thisTransform.position.y, target.position.y, ref velocity.y, smoothTime);
        this.thisTransform.position = new Vector3(thisTransform.position.x, y, thisTransform.position.z);
    }
}
