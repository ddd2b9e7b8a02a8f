/*
 * Draws InfoTexture across the full width of the bottom fifth of the screen, with DescriptionText
 * in a label above it; font size scales with screen height.
 */
using System;
using UnityEngine;
[Serializable]
public class NewBehaviourScript79 : MonoBehaviour
{
    public Texture InfoTexture;
    public string DescriptionText;
    public GUISkin skin;
    public virtual void Start ()
    {
    }
    public virtual void Update ()
    {
    }
    public virtual void OnGUI ()
    {
        GUI.skin = this.skin;
        this.skin.label.fontSize = Screen.height / 14;
        GUI.DrawTexture(new Rect(0, 4 * Screen.height / 5, 10 * Screen.width / 10, Screen.height / 5), this.InfoTexture);
        // The label starts at 72 percent of the screen height, just above the texture, which
        // starts at 80 percent.
        GUI.Label(new Rect(Screen.width / 20, 7.2f * Screen.height / 10, Screen.width / 3, Screen.height / 10), this.DescriptionText);
    }
}
