/*
 * Draws the settings screen: NEXT loads the "loader" scene, and a VR button flips the stored
 * "vreal" flag between 0 and 1. While the flag is 1, the mark texture covers the button and vrtex
 * is drawn in the upper area. Button and label fonts scale with screen height.
 */
using System;
using UnityEngine;
[Serializable]
public class setings : MonoBehaviour
{
    public GUISkin skin;
    
    public Texture mark;
    
    public Texture tilt;
    
    public Texture touch;
    
    public Texture vrtex;
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void OnGUI()
    {
        GUI.skin = this.skin;
        this.skin.button.fontSize = Screen.height / 12;
        this.skin.label.fontSize = Screen.height / 25;
        if (GUI.Button(new Rect(5 * Screen.width / 6, 8 * Screen.height / 9, Screen.width / 7, Screen.height / 10), "NEXT"))
        {
            Application.LoadLevel("loader");
        }
        // Both VR buttons share one rectangle and the stored flag chooses which one acts, so a
        // press while the flag is 0 stores 1 and a press while it is 1 stores 0.
        if (PlayerPrefs.GetInt("vreal") == 0 && GUI.Button(new Rect(3 * Screen.width / 8, 7 * Screen.height / 10, Screen.width / 4, 0.2f * Screen.height), "VR"))
        {
            PlayerPrefs.SetInt("vreal", 1);
        }
        if (PlayerPrefs.GetInt("vreal") == 1 && GUI.Button(new Rect(3 * Screen.width / 8, 7 * Screen.height / 10, Screen.width / 4, 0.2f * Screen.height), "VR"))
        {
            PlayerPrefs.SetInt("vreal", 0);
        }
        if (PlayerPrefs.GetInt("vreal") == 1)
        {
            GUI.DrawTexture(new Rect(3 * Screen.width / 8, 7 * Screen.height / 10, Screen.width / 4, 0.2f * Screen.height), this.mark);
        }
        if (PlayerPrefs.GetInt("vreal") == 1)
        {
            GUI.DrawTexture(new Rect(2 * Screen.width / 10, 1 * Screen.height / 10, 3 * Screen.width / 5, 2 * Screen.height / 4), this.vrtex);
        }
    }
}
