/*
 * Start and Update are both empty, so attaching this component adds no behavior.
 */
using System;
using UnityEngine;
[Serializable]
public class NewBehaviourScript8 : MonoBehaviour
{
    public virtual void Start ()
    {
    }
    public virtual void Update ()
    {
    }
}
