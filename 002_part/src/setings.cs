using System;
[Serializable]
public class setings : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUISkin skin;
    
    public UnityEngine.Texture mark;
    
    public UnityEngine.Texture tilt;
    
    public UnityEngine.Texture touch;
    
    public UnityEngine.Texture vrtex;
    
    public setings()
    {
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = this.skin;
        this.skin.button.fontSize = (UnityEngine.Screen.height / 12);
        this.skin.label.fontSize = (UnityEngine.Screen.height / 25);
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(((float)((5 * UnityEngine.Screen.width) / 6)), ((float)(((8 * UnityEngine.Screen.height) / 9))), ((float)((UnityEngine.Screen.width / 7))), ((float)((UnityEngine.Screen.height / 10)))), "NEXT"))
        {
            UnityEngine.Application.LoadLevel("loader");
        }
        if (((UnityEngine.PlayerPrefs.GetInt("vreal") == 0) && UnityEngine.GUI.Button(new UnityEngine.Rect(((float)((3 * UnityEngine.Screen.width) / 8)), ((float)(((7 * UnityEngine.Screen.height) / 10))), ((float)((UnityEngine.Screen.width / 4))), (0.2f * UnityEngine.Screen.height)), "VR")))
        {
            UnityEngine.PlayerPrefs.SetInt("vreal", 1);
        }
        if (((UnityEngine.PlayerPrefs.GetInt("vreal") == 1) && UnityEngine.GUI.Button(new UnityEngine.Rect(((float)((3 * UnityEngine.Screen.width) / 8)), ((float)(((7 * UnityEngine.Screen.height) / 10))), ((float)((UnityEngine.Screen.width / 4))), (0.2f * UnityEngine.Screen.height)), "VR")))
        {
            UnityEngine.PlayerPrefs.SetInt("vreal", 0);
        }
        if ((UnityEngine.PlayerPrefs.GetInt("vreal") == 1))
        {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(((float)((3 * UnityEngine.Screen.width) / 8)), ((float)(((7 * UnityEngine.Screen.height) / 10))), ((float)((UnityEngine.Screen.width / 4))), (0.2f * UnityEngine.Screen.height)), this.mark);
        }
        if ((UnityEngine.PlayerPrefs.GetInt("vreal") == 1))
        {
            UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(((float)((2 * UnityEngine.Screen.width) / 10)), ((float)((1 * UnityEngine.Screen.height) / 10)), ((float)(((3 * UnityEngine.Screen.width) / 5))), ((float)(((2 * UnityEngine.Screen.height) / 4)))), this.vrtex);
        }
    }
}
