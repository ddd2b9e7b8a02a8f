/*
 * Tracks hit points for an object, starting at 100, and replaces it with ShatterEffect once
 * TakeDamage pushes the total below zero.
 */
using System;
using UnityEngine;
[Serializable]
public class NewBehaviourScript73oro : MonoBehaviour
{
    public Transform ShatterEffect;
    public float helt;

    public NewBehaviourScript73oro ()
    {
        this.helt = 100f;
    }

    public virtual void Start ()
    {
    }
    public virtual void TakeDamage (float amount)
    {
        this.helt -= amount;
        // A total of exactly zero survives: taking 100 damage from full leaves 0 and the object
        // stays.
        if (!(this.helt >= 0))
        {
            Destroy(this.gameObject);
            Instantiate(this.ShatterEffect, this.transform.position, this.transform.rotation);
        }
    }
}
