/*
 * Defines only empty Start and Update hooks, so it does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class raketa : MonoBehaviour
{
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
}
