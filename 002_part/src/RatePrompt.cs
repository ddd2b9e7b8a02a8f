/*
 * Shows a rate request window once the player has reached enough appearances and a web request has
 * succeeded. Start runs as a coroutine: it waits for the request, then loads the stored rating,
 * prompt state and appearance count and sizes the window. OnGUI draws the window through
 * DoMyWindow only while all conditions hold, hiding the meni object meanwhile. Either answer
 * restores the menu and stores a value that keeps the prompt from returning.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class RatePrompt : MonoBehaviour
{
    public int isOnline;
    
    public int appearanceCount;
    
    public int ratePromptState;
    
    public string tekst;
    
    public GUISkin skin;
    
    public int rating;
    
    public GameObject kupovina;
    
    public Rect windowRect;
    
    public int[] rewardValues;
    
    public Texture windowTexture;
    
    public GameObject meni;
    
    public int windowShown;
    
    public GameObject cameraObject;
    
    public int elapsed;
    
    public GameObject mape;
    
    public virtual IEnumerator Start()
    {
        WWW www = new WWW("https://play.google.com/store/apps/details?id=com.examplestudio.eagle");
        yield return www;
        // Any request error counts as offline; isOnline starts at 0, so the window stays hidden
        // until this check completes.
        if (www.error != null)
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
        if (PlayerPrefs.GetInt("rating") != 0)
        {
            this.rating = PlayerPrefs.GetInt("rating");
        }
        this.tekst = "If you like this game, please rate it and you will get 3 diamonds";
        this.appearanceCount = PlayerPrefs.GetInt("pojav");
        this.ratePromptState = PlayerPrefs.GetInt("rate1");
        this.windowRect = new Rect(Screen.width / 8, Screen.height / 8, 6 * Screen.width / 8, 6 * Screen.height / 8);
    }
    
    public virtual void Update()
    {
    }
    
    public virtual void OnGUI()
    {
        GUI.skin = this.skin;
        // All four must hold: online, prompt not yet answered, no rating stored, and an appearance
        // count of at least 8.
        if (this.isOnline == 1 && this.ratePromptState < 2 && this.rating < 1 && this.appearanceCount > 7)
        {
            this.windowRect = GUI.Window(0, this.windowRect, new GUI.WindowFunction(this.DoMyWindow), "Rate");
            this.meni.active = false;
        }
    }
    
    public virtual void DoMyWindow(int windowID)
    {
        if (this.windowShown == 0)
        {
            this.windowShown = 1;
        }
        // Fonts follow window height: a window 600 pixels high gives 60-pixel labels and 75-pixel
        // buttons.
        this.skin.label.fontSize = (int)(this.windowRect.height / 10);
        this.skin.button.fontSize = (int)(this.windowRect.height / 8);
        GUI.DrawTexture(new Rect(0, 0, this.windowRect.width, this.windowRect.height), this.windowTexture);
        GUI.Label(new Rect(this.windowRect.width / 7, this.windowRect.height / 7, 7 * this.windowRect.width / 10, 7 * this.windowRect.height / 10), this.tekst);
        if (GUI.Button(new Rect(6 * this.windowRect.width / 10, 8 * this.windowRect.height / 10, this.windowRect.width / 4.7f, this.windowRect.height / 6.2f), "yes"))
        {
            this.meni.active = true;
            // Storing rating 2 keeps the window away in later sessions, because Start reloads it
            // and the rating check then fails.
            PlayerPrefs.SetInt("rating", 2);
            PlayerPrefs.SetInt("dijamant", PlayerPrefs.GetInt("dijamant") + 3);
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.WW4war");
            this.ratePromptState = 2;
            PlayerPrefs.SetInt("rate", 2);
        }
        if (GUI.Button(new Rect(3 * this.windowRect.width / 10, 8 * this.windowRect.height / 10, this.windowRect.width / 4.7f, this.windowRect.height / 6.2f), "no"))
        {
            this.meni.active = true;
            // Setting the state to 2 closes the window now, and storing "rate1" as 2 keeps it
            // closed after Start reloads it.
            this.ratePromptState = 2;
            PlayerPrefs.SetInt("rate1", 2);
        }
    }
}
