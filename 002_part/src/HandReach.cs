/*
 * Start runs a timed sequence: at 0.5 s the hand spins about its local X axis at 20 degrees per
 * second, at 1 s it drifts toward targ while brod shows, at 2.5 s defaultObject hides and at 3.5 s
 * brod hides.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class HandReach : MonoBehaviour
{
    public Transform handTransform;
    
    public Transform targ;
    public GameObject brod;
    
    public GameObject defaultObject;
    
    public int stage;
    
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(0.5f);
        this.stage = 1;
        yield return new WaitForSeconds(0.5f);
        this.stage = 2;
        this.brod.active = true;
        yield return new WaitForSeconds(1.5f);
        this.defaultObject.active = false;
        yield return new WaitForSeconds(1f);
        this.brod.active = false;
    }
    
    public virtual void Update()
    {
        if (this.stage == 2)
        {
            // Each frame closes a deltaTime share of the remaining gap, so the hand slows as it
            // nears targ.
            this.handTransform.position = Vector3.Lerp(this.handTransform.position, this.targ.position, Time.deltaTime);
        }
        if (this.stage == 1)
        {
            this.handTransform.Rotate(20f * Time.deltaTime, 0, 0, Space.Self);
        }
    }
}
