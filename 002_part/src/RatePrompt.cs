using System;
using System.Collections;

[Serializable]
public class RatePrompt : UnityEngine.MonoBehaviour
{
    public int isOnline;
    
    public int appearanceCount;
    
    public int ratePromptState;
    
    public string tekst;
    
    public UnityEngine.GUISkin skin;
    
    public int rating;
    
    public UnityEngine.GameObject kupovina;
    
    public UnityEngine.Rect windowRect;
    
    public int[] rewardValues;
    
    public UnityEngine.Texture windowTexture;
    
    public UnityEngine.GameObject meni;
    
    public int windowShown;
    
    public UnityEngine.GameObject cameraObject;
    
    public int elapsed;
    
    public UnityEngine.GameObject mape;
    
    public RatePrompt()
    {
    }
    
    public virtual IEnumerator Start()
    {
        string url;
        UnityEngine.WWW www;
        url = "https://play.google.com/store/apps/details?id=com.examplestudio.eagle";
        www = new UnityEngine.WWW(url);
        yield return www;
        if ((www.error != null))
        {
            this.isOnline = 0;
        }
        else
        {
            this.isOnline = 1;
        }
        this.rewardValues = new int[] {
            5,
            7,
            9,
            10,
            12,
            15,
            16,
            19,
            21,
            23,
            26,
            27,
            30,
            45,
            102,
            321,
            1045};
        if ((UnityEngine.PlayerPrefs.GetInt("rating") != 0))
        {
            this.rating = UnityEngine.PlayerPrefs.GetInt("rating");
        }
        this.tekst = "If you like this game, please rate it and you will get 3 diamonds";
        this.appearanceCount = UnityEngine.PlayerPrefs.GetInt("pojav");
        this.ratePromptState = UnityEngine.PlayerPrefs.GetInt("rate1");
        this.windowRect = new UnityEngine.Rect(((float)((UnityEngine.Screen.width / 8))), ((float)((UnityEngine.Screen.height / 8))), ((float)(((6 * UnityEngine.Screen.width) / 8))), ((float)(((6 * UnityEngine.Screen.height) / 8))));
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = this.skin;
        if ((((this.isOnline == 1) && (this.ratePromptState < 2)) && ((this.rating < 1) && (this.appearanceCount > 7))))
        {
            this.windowRect =UnityEngine.GUI.Window(0, this.windowRect, new UnityEngine.GUI.WindowFunction(this.DoMyWindow), "Rate");
            this.meni.active = false;
        }
    }
    
    public virtual void DoMyWindow(int windowID)
    {
        if ((this.windowShown == 0))
        {
            this.windowShown = 1;
        }
        this.skin.label.fontSize = ((int)(this.windowRect.height / 10));
        this.skin.button.fontSize = ((int)(this.windowRect.height / 8));
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(((float)(0)), ((float)(0)), ((float)(this.windowRect.width)), ((float)(this.windowRect.height))), this.windowTexture);
        UnityEngine.GUI.Label(new UnityEngine.Rect((this.windowRect.width / 7), (this.windowRect.height / 7), ((float)((7 * this.windowRect.width) / 10)), ((float)((7 * this.windowRect.height) / 10))), this.tekst);
        if (UnityEngine.GUI.Button(new UnityEngine.Rect((((float)(6 * this.windowRect.width)) / 10), (((float)(8 * this.windowRect.height)) / 10), (this.windowRect.width / 4.7f), (this.windowRect.height / 6.2f)), "yes"))
        {
            this.meni.active = true;
            UnityEngine.PlayerPrefs.SetInt("rating", 2);
            UnityEngine.PlayerPrefs.SetInt("dijamant", (UnityEngine.PlayerPrefs.GetInt("dijamant") + 3));
            UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.WW4war");
            this.ratePromptState = 2;
            UnityEngine.PlayerPrefs.SetInt("rate", 2);
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect((((float)(3 * this.windowRect.width)) / 10), (((float)(8 * this.windowRect.height)) / 10), (this.windowRect.width / 4.7f), (this.windowRect.height / 6.2f)), "no"))
        {
            this.meni.active = true;
            this.ratePromptState = 2;
            UnityEngine.PlayerPrefs.SetInt("rate1", 2);
        }
    }
}
