/*
 * At Start, sets this object's material render queue to RenderQueue, 2700 by default; materials
 * with higher queue values are drawn later.
 */
using System;
using UnityEngine;
[Serializable]
public class NewBehaviourScript86 : MonoBehaviour
{
    public int RenderQueue;

    public NewBehaviourScript86 ()
    {
        this.RenderQueue = 2700;
    }

    public virtual void Start ()
    {
        this.gameObject.GetComponent<Renderer>().material.renderQueue = this.RenderQueue;
    }
    public virtual void Update ()
    {
    }
}
