/*
 * Component whose Start and Update methods are both empty.
 */
using System;
using UnityEngine;

[Serializable]
public class komandni : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
