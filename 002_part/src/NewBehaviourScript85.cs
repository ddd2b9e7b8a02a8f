/*
 * Stretches the GUITexture over the whole screen, using the screen size measured once at Awake.
 */
using System;
using UnityEngine;
[Serializable]
public class NewBehaviourScript85 : MonoBehaviour
{
    public virtual void Awake ()
    {
        this.GetComponent<GUITexture>().pixelInset = new Rect(0, 0, Screen.width, Screen.height);
    }
    public virtual void Update ()
    {
    }
}
