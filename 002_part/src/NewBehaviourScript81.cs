/*
 * Spins this object every frame at SpinSpeedY and SpinSpeedZ degrees per second; the defaults are
 * 290 around Z and none around Y.
 */
using System;
using UnityEngine;
[Serializable]
public class NewBehaviourScript81 : MonoBehaviour
{
    public float SpinSpeedZ;
    public float SpinSpeedY;

    public NewBehaviourScript81 ()
    {
        this.SpinSpeedZ = 290f;
    }

    public virtual void Start ()
    {
    }
    public virtual void Update ()
    {
        this.transform.Rotate(0f, this.SpinSpeedY * Time.deltaTime, this.SpinSpeedZ * Time.deltaTime);
    }
}
