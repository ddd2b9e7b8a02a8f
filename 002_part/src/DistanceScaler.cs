/*
 * Scales this object in proportion to its distance from the object tagged "MainCamera", so its
 * apparent on-screen size stays roughly constant.
 */
using System;
using UnityEngine;

[Serializable]
public class DistanceScaler : MonoBehaviour
{
    public Transform soldier;

    public int ScaleOffset;

    public float ScaleFactor;

    public DistanceScaler()
    {
        this.ScaleOffset = 650;
        this.ScaleFactor = 0.01f;
    }

    public virtual void Start()
    {
        this.soldier = 
            GameObject.FindGameObjectWithTag("MainCamera").transform;
    }

    public virtual void Update()
    {
        float magni = 0f;
        // For a distance of 350, magni is 350 + 650 = 1000 and the scale is 1000 * 0.01 = 10 on
        // every axis. Without a camera, magni stays 0 and the scale becomes zero.
        if (this.soldier)
            magni = (this.transform.position - this.soldier.position).magnitude + this.ScaleOffset;
        // Scaling by a vector of ones leaves the second vector unchanged, so the scale is just
        // ScaleFactor * magni on each axis.
        this.transform.localScale = Vector3.Scale(new Vector3(1, 1, 1), 
            new Vector3(this.ScaleFactor * magni, this.ScaleFactor * magni, this.ScaleFactor * magni));
    }
}
