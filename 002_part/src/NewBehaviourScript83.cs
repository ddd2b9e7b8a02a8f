/*
 * Draws the plane selection screen: a settings button that loads the vodaprom scene, and a 3-by-3
 * grid of numbered plane buttons. Any grid press saves its number to avbroj, but only planes 1 to
 * 3 leave the menu. Planes 4 to 9 are covered by the katanac texture and only store the choice.
 */
using System;
using UnityEngine;
[Serializable]
public class NewBehaviourScript83 : MonoBehaviour
{
    public GameObject avion;
    public GUISkin skin;
    public int ChoiceMade;
    public Texture katanac;
    public Texture setin;
    public GameObject conect;
    public GameObject unap;
    public GameObject LobbyObject;
    public virtual void Start ()
    {
    }
    public virtual void Update ()
    {
    }
    public virtual void OnGUI ()
    {
        GUI.skin = this.skin;
        this.skin.button.fontSize = Screen.height / 15;
        this.skin.label.fontSize = Screen.height / 19;
        if (GUI.Button(new Rect(Screen.width - Screen.height / 6, Screen.height / 30, Screen.height / 8, Screen.height / 8), string.Empty))
            Application.LoadLevel("vodaprom");
        // The texture is drawn after the button in the same rect, so it sits on top of the empty
        // button.
        GUI.DrawTexture(new Rect(Screen.width - Screen.height / 6, Screen.height / 30, Screen.height / 8, Screen.height / 8), this.setin);
        for (var index = 0; index < 9; index++)
        {
            // row works out to index divided by 3; for example, index 4 gives row 1 and column 1,
            // placing its button at x 2w/9 and y 4h/10.
            var row = 0;
            if (index < 3)
                row = 0;
            else
                if (index > 2 && index < 6)
                    row = 1;
                else
                    row = 2;
            if (GUI.Button(new Rect(2 * (index - 3 * row) * Screen.width / 9, Screen.height / 10 + 3 * row * Screen.height / 10, 2 * Screen.width / 9, 3 * Screen.height / 10), (index + 1).ToString("f0")))
            {
                this.ChoiceMade = 1;
                PlayerPrefs.SetInt("avbroj", index + 1);
                // Only the first row switches screens: it shows avion and unap, hides this menu,
                // and messages conect and LobbyObject.
                if (index < 3)
                {
                    this.ChoiceMade = 1;
                    this.avion.active = true;
                    this.gameObject.active = false;
                    this.conect.SendMessage("zaka");
                    this.unap.active = true;
                    this.LobbyObject.SendMessage("kraj");
                }
            }
            if (index > 2)
                GUI.DrawTexture(new Rect(2 * (index - 3 * row) * Screen.width / 9, Screen.height / 10 + 3 * row * Screen.height / 10, 2 * Screen.width / 9, 3 * Screen.height / 10), this.katanac);
        }
    }
}
