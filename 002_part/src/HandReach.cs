using System;
using System.Collections;

[Serializable]
public class HandReach : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform handTransform;
    
    public UnityEngine.Transform targ;
    public UnityEngine.GameObject brod;
    
    public UnityEngine.GameObject defaultObject;
    
    public int stage;
    
    public HandReach()
    {
    }
    
    public virtual IEnumerator Start()
    {
        yield return new UnityEngine.WaitForSeconds(0.5f);
        this.stage = 1;
        yield return new UnityEngine.WaitForSeconds(0.5f);
        this.stage = 2;
        this.brod.active = true;
        yield return new UnityEngine.WaitForSeconds(1.5f);
        this.defaultObject.active = false;
        yield return new UnityEngine.WaitForSeconds(1f);
        this.brod.active = false;
    }
    
    public virtual void Update()
    {
        if ((this.stage == 2))
        {
            this.handTransform.position = UnityEngine.Vector3.Lerp(this.handTransform.position, this.targ.position, UnityEngine.Time.deltaTime);
        }
        if ((this.stage == 1))
        {
            this.handTransform.Rotate(((20f * UnityEngine.Time.deltaTime)), 0, 0, UnityEngine.Space.Self);
        }
    }
}
