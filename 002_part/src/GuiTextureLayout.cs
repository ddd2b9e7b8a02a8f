/*
 * Sizes and positions the GUITexture once, in Awake, from the screen dimensions.
 */
using System;
using UnityEngine;

[Serializable]
public class GuiTextureLayout : MonoBehaviour
{
    public Texture IconTexture;

    public float velx;

    public GuiTextureLayout()
    {
        this.velx = 2f;
    }

    public virtual void Awake()
    {
        // On a 1280x720 screen with velx 2, the inset is x 91 and y 90 by integer division, and
        // the size is 640x640. Both width and height use Screen.width, so the rectangle is square.
        this.GetComponent<GUITexture>().pixelInset = new Rect(Screen.width 
                / 14, Screen.height / 8, Screen.width / this.velx, 
            Screen.width / this.velx);
    }

    public virtual void Update()
    {
    }
}
