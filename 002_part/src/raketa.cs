using System;

[Serializable]
public class raketa : UnityEngine.MonoBehaviour
{
    public raketa()
    {
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
}
