using System;
using UnityEngine;
[Serializable]
public class NewBehaviourScript85 : MonoBehaviour
{
    public virtual void Awake ()
    {
        this.GetComponent<GUITexture>().pixelInset = new Rect((float)(0), (float)(0), (float)Screen.width, (float)Screen.height);
    }
    public virtual void Update ()
    {
    }
}
