/*
 * Places this object under its target each frame, copying the target's X and Z, fixing the height
 * at -500 and matching its yaw. SetTarget changes what it follows, and SetEnableUserInput pauses
 * it.
 */
using System;
using UnityEngine;

[Serializable]
public class radar : MonoBehaviour
{
    public Transform target;
    
    public bool getUserInput;
    
    public radar()
    {
        this.getUserInput = true;
    }
    
    public virtual void SetEnableUserInput(bool enableInput)
    {
        this.getUserInput = enableInput;
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        // A missing or destroyed target converts to false in Unity, so the object stays where it
        // is until a target is set.
        if (this.getUserInput && this.target)
        {
            Vector3 position = base.transform.position;
            position.x = this.target.position.x;
            base.transform.position = position;
            position = base.transform.position;
            position.z = this.target.position.z;
            base.transform.position = position;
            position = base.transform.position;
            position.y = -500;
            base.transform.position = position;
            Vector3 eulerAngles = base.transform.eulerAngles;
            eulerAngles.y = this.target.eulerAngles.y;
            base.transform.eulerAngles = eulerAngles;
        }
    }
    
    public virtual void SetTarget(Transform t)
    {
        this.target = t;
    }
}
