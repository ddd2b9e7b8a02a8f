/*
 * When the vreal preference is 1, splits the view into two side-by-side cameras with a wide field
 * of view and draws vrtex over the whole screen.
 */
using System;
using UnityEngine;
[Serializable]
public class camflota : MonoBehaviour
{
    public GameObject SecondCamera;
    public Texture vrtex;
    public int vreal;
    public virtual void Start()
    {
        if (PlayerPrefs.GetInt("vreal") == 1)
        {
            vreal = 1;
            SecondCamera.active = true;
            GetComponent<Camera>().fieldOfView = 100;
            GetComponent<Camera>().rect = new Rect(0,0,0.5f,1);
            // With note4 set to 2, each eye is narrowed to 0.42 of the width, leaving 0.08 margins
            // at both outer edges.
            if (PlayerPrefs.GetInt("note4") == 2)
            {
                GetComponent<Camera>().rect = new Rect(0.08f,0,0.42f,1);
                SecondCamera.GetComponent<Camera>().rect = new Rect(0.5f,0,0.42f,1);
            }
        }
    }
    public virtual void Update()
    {
    }
    public virtual void OnGUI()
    {
        if (vreal == 1)
        {
            // Drawn in OnGUI at full screen size, so the texture covers both camera views.
            GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),vrtex);
        }
    }
}
