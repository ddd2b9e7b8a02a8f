/*
 * Shows one of seven priced pack offers as a draggable IMGUI window and passes the player's choice
 * on to other objects. Start reads saved PlayerPrefs values, waits briefly, makes a WWW request
 * and sets Ready if it succeeds, then hides meni and activates PurchaseObject. An outside caller
 * opens the offer through kupiti, which sets PurchaseState to 1, and OnGUI then picks the window
 * by the saved "pack" value. Purchase sends a pack-specific message to PurchaseObject and sets
 * PurchaseState to 2, which closes the window, while "not now" deactivates this object. Both
 * buttons re-activate meni and write "rate" as 2.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Start dereferences meni and PurchaseObject, and each window function writes font sizes into
/// skin, so these fields must be assigned before the object runs.
/// </summary>
[System.Serializable]
public class kupiafr : MonoBehaviour
{

    /// <summary>
    /// Set to 1 in Start only when the network request finishes without an error. Nothing in this
    /// class resets it.
    /// </summary>
    public int Ready;
    /// <summary>
    /// PurchaseState is 0 until kupiti runs, 1 while an offer window should show, and 2 after
    /// Purchase is pressed. OnGUI draws a window only while it is 1.
    /// </summary>
    public int Level; public int PurchaseState;
    public string tekst, tekst1,tekst2,tekst3;
    public GUISkin skin;
    /// <summary>
    /// reg receives the saved "regija" value in Start, or 0 when that key is absent.
    /// </summary>
    public int PendingIndex, reg;
    /// <summary>
    /// Receives the per-pack message when Purchase is pressed and is activated at the end of Start.
    /// RequireReceiver makes Unity log an error if no component on it has the named method.
    /// </summary>
    public GameObject PurchaseObject;
    /// <summary>
    /// Every window function sizes its contents from windowRect, not from the rect passed to
    /// GUI.Window. OnGUI stores each GUI.Window result, the rect after any drag, back into this
    /// field.
    /// </summary>
    public Rect windowRect;
    /// <summary>
    /// windowRect2 to windowRect7 are set once in Awake to the same centred rectangle and are not
    /// updated later.
    /// </summary>
    public Rect windowRect2;
    public Rect windowRect3;
    public Rect windowRect4;
    public Rect windowRect5;
    public Rect windowRect6;
    public Rect windowRect7;
    /// <summary>
    /// BackgroundTexture is stretched over the whole window, and BoneTexture and lobanja are drawn
    /// in every window. GoldTexture is drawn only in the windows for packs 4 to 7.
    /// </summary>
    public Texture BackgroundTexture, BoneTexture, lobanja, rocket, uvac, GoldTexture;
    /// <summary>
    /// Set to 1 on the first frame a window is drawn while it is 0, and set back to 0 by either
    /// button.
    /// </summary>
    public int moma;
    /// <summary>
    /// Hidden near the end of Start and shown again by either button. The windows for packs 4 to 7
    /// also send it "rangiranje" with the argument 2.
    /// </summary>
    public GameObject meni;
    void Awake()
    {
        // The screen size is divided with integer arithmetic, so the window keeps a one-twelfth
        // margin on each side. For a 1920x1080 screen the window is at (160, 90) and is 1600x900.
        windowRect = new Rect(Screen.width / 12, Screen.height / 12, 10 * Screen.width / 12, 10 * Screen.height / 12);
        windowRect2 = new Rect(Screen.width / 12, Screen.height / 12, 10 * Screen.width / 12, 10 * Screen.height / 12);
        windowRect3 = new Rect(Screen.width / 12, Screen.height / 12, 10 * Screen.width / 12, 10 * Screen.height / 12);
        windowRect4 = new Rect(Screen.width / 12, Screen.height / 12, 10 * Screen.width / 12, 10 * Screen.height / 12);
        windowRect5 = new Rect(Screen.width / 12, Screen.height / 12, 10 * Screen.width / 12, 10 * Screen.height / 12);
        windowRect6 = new Rect(Screen.width / 12, Screen.height / 12, 10 * Screen.width / 12, 10 * Screen.height / 12);
        windowRect7 = new Rect(Screen.width / 12, Screen.height / 12, 10 * Screen.width / 12, 10 * Screen.height / 12);

    }
    public IEnumerator Start()
    {
        // PlayerPrefs.GetInt returns 0 when the key has never been saved.
        reg = PlayerPrefs.GetInt("regija");

        tekst2 = " - Increase your hunting capability by 50%";

        tekst = "- 40 skulls !!!";
        tekst3 = "- 7000 bones !";
        // The fourth line of text depends on the mission level ("nivo", also read into Level
        // below). Values under 5, including a missing key (0), pick the upgrade text.
        if (PlayerPrefs.GetInt("nivo") < 5)
            tekst1 = "- Special upgrade !!!";
        else
            tekst1 = "- 50 rockets in nest!!!";

        Level = PlayerPrefs.GetInt("nivo");
        // The short wait lets the other reads finish before windowRect is recomputed below.
        yield return new WaitForSeconds(0.1f);
        // Recomputes only windowRect from the screen size at this moment. The other rects keep the
        // values set in Awake.
        windowRect = new Rect(Screen.width / 12, Screen.height / 12, 10 * Screen.width / 12, 10 * Screen.height / 12);
        string url = "https://unity3d.com";
        WWW www = new WWW(url);
        // Yielding the WWW object suspends the coroutine until the request finishes, whether it
        // succeeds or fails.
        yield return www;
        // A failed request leaves Ready unchanged, and Start still goes on to hide meni and
        // activate PurchaseObject.
        if (string.IsNullOrEmpty(www.error))
            Ready = 1;
        meni.active = false;
        // PurchaseObject is activated 0.3 seconds after meni is hidden.
        yield return new WaitForSeconds(0.3f);
        PurchaseObject.active = true;
    }
    void Update()
    {

    }
    /// <summary>
    /// Public entry point that opens the offer. Calling it again after a purchase sets
    /// PurchaseState back to 1 and shows the window again, as long as this object is still active.
    /// </summary>
    public void kupiti()
    {
        PurchaseState = 1;
    }
    public void OnGUI()
    {
        // The skin is assigned on every OnGUI call so the windows draw with it. Font sizes the
        // window functions write into skin stay on that shared asset between frames.
        GUI.skin = skin;
        // "pack" is read again on every OnGUI call, so changing it while the window is open
        // switches the offer. A value outside 1 to 7, including a missing key (0), draws nothing
        // even when PurchaseState is 1.
        if (PurchaseState == 1 && PlayerPrefs.GetInt("pack") == 1)
            windowRect = GUI.Window(0, windowRect, DoMyWindow, "SMALL PACK!!!");
        if (PurchaseState == 1 && PlayerPrefs.GetInt("pack") == 2)
            windowRect = GUI.Window(1, windowRect2, DoMyWindow2, "BIG PACK!!!");
        if (PurchaseState == 1 && PlayerPrefs.GetInt("pack") == 3)
            windowRect = GUI.Window(2, windowRect3, DoMyWindow3, "LARGE PACK!!!");
        if (PurchaseState == 1 && PlayerPrefs.GetInt("pack") == 4)
            windowRect = GUI.Window(3, windowRect4, DoMyWindow4, "EXTRA PACK!!!");
        if (PurchaseState == 1 && PlayerPrefs.GetInt("pack") == 5)
            windowRect = GUI.Window(4, windowRect4, DoMyWindow5, "X EXTRA PACK1!!!");
        if (PurchaseState == 1 && PlayerPrefs.GetInt("pack") == 6)
            windowRect = GUI.Window(5, windowRect4, DoMyWindow6, "XX EXTRA PACK3!!!");
        if (PurchaseState == 1 && PlayerPrefs.GetInt("pack") == 7)
            windowRect = GUI.Window(6, windowRect4, DoMyWindow7, "XXXX EXTRA PACK5!!!");
    }

    /// <summary>
    /// Draws the pack 1 offer. All positions are relative to the window's top-left corner, because
    /// GUI.Window draws its content in the window's own coordinates.
    /// </summary>
    public void DoMyWindow(int windowID)
    {

        // Every window function brings window ID 0, the pack 1 window, to the front.
        GUI.BringWindowToFront(0);
        // For a 900-pixel-high window, labels and buttons get font size 83 ((int)(900/12)).
        skin.label.fontSize = (int)(windowRect.height / 12);
        skin.button.fontSize = (int)(windowRect.height / 12);
        if (moma == 0)
            moma = 1;

        GUI.DrawTexture(new Rect(0, 0, windowRect.width, windowRect.height), BackgroundTexture);
        // Both sides of the icon are taken from the window height, so its proportions do not
        // change with the screen's aspect ratio. In a 1600x900 window the bone icon sits at (160,
        // 112.5) and is about 128.6x120.
        GUI.DrawTexture(new Rect(windowRect.width / 10, windowRect.height / 8, windowRect.height / 7, windowRect.height / 7.5f), BoneTexture);
        // The lobanja icon sits one row lower, at height/8 + height/7. In a 900-pixel-high window
        // that is about 241.1.
        GUI.DrawTexture(new Rect(windowRect.width / 10, windowRect.height / 8 +  windowRect.height / 7, windowRect.height / 6.5f, windowRect.height / 7.5f), lobanja);

        GUI.Label(new Rect(windowRect.width / 4, windowRect.height / 8, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "- 50000 coins");
        
        // In a 1600x900 window the Purchase button sits at (960, 720) and is 500x145.2.
        if (GUI.Button(new Rect(6 * windowRect.width / 10, 8 * windowRect.height / 10, windowRect.width/3.2f, windowRect.height/6.2f), "Purchase"))
        {
            meni.active = true;
            PlayerPrefs.SetInt("rate", 2);
            PlayerPrefs.SetInt("rege", 12);
            moma = 0;
            // The message has no argument. "malisa" must exist on a component of PurchaseObject,
            // or Unity logs an error.
            PurchaseObject.SendMessage("malisa", SendMessageOptions.RequireReceiver);
            // With PurchaseState at 2, OnGUI stops drawing this window from the next frame, but
            // the object stays active.
            PurchaseState = 2;
            PlayerPrefs.SetInt("rate", 2);
        }

       
        // "not now" sits left of Purchase on the same row. In a 1600x900 window it starts at x =
        // 432 and is about 444.4 wide.
        if (GUI.Button(new Rect(2.7f*windowRect.width/10, 8*windowRect.height/10, windowRect.width / 3.6f, windowRect.height / 6.2f), "not now"))
        {
            meni.active = true;
            print("Got a click");
            // Unity stops calling OnGUI on an inactive object, which closes the window.
            // PurchaseState stays 1, so reactivating the object shows the offer again.
            this.gameObject.active = false;
            PlayerPrefs.SetInt("rate", 2);
            moma = 0;
        }
        // The price uses a larger font, height/8 (112 for a 900-pixel-high window). The line after
        // the label sets it back to height/12 so later labels drawn with the shared skin use the
        // base size.
        skin.label.fontSize = (int)(windowRect.height / 8);

        GUI.Label(new Rect(3 * windowRect.width / 4, windowRect.height / 8, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "1 €");
        skin.label.fontSize = (int)(windowRect.height / 12);
    }
    /// <summary>
    /// Draws the pack 2 offer: the pack 1 layout plus a second text row beside the lobanja icon.
    /// Purchase sends "sredisa".
    /// </summary>
    public void DoMyWindow2(int windowID)
    {

        GUI.BringWindowToFront(0);
        skin.label.fontSize = (int)(windowRect.height / 12);
        skin.button.fontSize = (int)(windowRect.height / 12);
        if (moma == 0)
            moma = 1;

        GUI.DrawTexture(new Rect(0, 0, windowRect.width, windowRect.height), BackgroundTexture);
        GUI.DrawTexture(new Rect(windowRect.width / 10, windowRect.height / 8, windowRect.height / 7, windowRect.height / 7.5f), BoneTexture);
        GUI.DrawTexture(new Rect(windowRect.width / 10, windowRect.height / 8 + windowRect.height / 7, windowRect.height / 6.5f, windowRect.height / 7.5f), lobanja);

        GUI.Label(new Rect(windowRect.width / 4, windowRect.height / 8, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "- 30000 coins");
        // The second row uses the same offset, height/7, as the lobanja icon, so the text lines up
        // with that icon.
        GUI.Label(new Rect(windowRect.width / 4, windowRect.height / 8 + windowRect.height / 7, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "- 10 diamonts");

        if (GUI.Button(new Rect(6 * windowRect.width / 10, 8 * windowRect.height / 10, windowRect.width / 3.2f, windowRect.height / 6.2f), "Purchase"))
        {
            PlayerPrefs.SetInt("rate", 2);
            PlayerPrefs.SetInt("rege", 12);
            meni.active = true;
            moma = 0;
            // "sredisa" must exist on a component of PurchaseObject, because RequireReceiver is
            // used.
            PurchaseObject.SendMessage("sredisa", SendMessageOptions.RequireReceiver);
            PurchaseState = 2;
            PlayerPrefs.SetInt("rate", 2);
        }


        if (GUI.Button(new Rect(2.7f * windowRect.width / 10, 8 * windowRect.height / 10, windowRect.width / 3.6f, windowRect.height / 6.2f), "not now"))
        {
            print("Got a click");
            this.gameObject.active = false;
            PlayerPrefs.SetInt("rate", 2);
            meni.active = true;
            moma = 0;
        }
        skin.label.fontSize = (int)(windowRect.height / 8);

        GUI.Label(new Rect(3 * windowRect.width / 4, windowRect.height / 8, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "2 €");
        skin.label.fontSize = (int)(windowRect.height / 12);
    }
    /// <summary>
    /// Draws the pack 3 offer with the same two-row layout as pack 2. Purchase sends "velisa" to
    /// PurchaseObject.
    /// </summary>
    public void DoMyWindow3(int windowID)
    {

        GUI.BringWindowToFront(0);
        skin.label.fontSize = (int)(windowRect.height / 12);
        skin.button.fontSize = (int)(windowRect.height / 12);
        if (moma == 0)
            moma = 1;

        GUI.DrawTexture(new Rect(0, 0, windowRect.width, windowRect.height), BackgroundTexture);
        GUI.DrawTexture(new Rect(windowRect.width / 10, windowRect.height / 8, windowRect.height / 7, windowRect.height / 7.5f), BoneTexture);
        GUI.DrawTexture(new Rect(windowRect.width / 10, windowRect.height / 8 + windowRect.height / 7, windowRect.height / 6.5f, windowRect.height / 7.5f), lobanja);

        GUI.Label(new Rect(windowRect.width / 4, windowRect.height / 8, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "- 70000 coins");
        GUI.Label(new Rect(windowRect.width / 4, windowRect.height / 8 + windowRect.height / 7, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "- 22 diamonts");

        if (GUI.Button(new Rect(6 * windowRect.width / 10, 8 * windowRect.height / 10, windowRect.width / 3.2f, windowRect.height / 6.2f), "Purchase"))
        {
            PlayerPrefs.SetInt("rate", 2);
            PlayerPrefs.SetInt("rege", 12);
            meni.active = true;
            moma = 0;
            PurchaseObject.SendMessage("velisa", SendMessageOptions.RequireReceiver);
            PurchaseState = 2;
            PlayerPrefs.SetInt("rate", 2);
        }


        if (GUI.Button(new Rect(2.7f * windowRect.width / 10, 8 * windowRect.height / 10, windowRect.width / 3.6f, windowRect.height / 6.2f), "not now"))
        {
            meni.active = true;
            print("Got a click");
            this.gameObject.active = false;
            PlayerPrefs.SetInt("rate", 2);
            moma = 0;
        }
        skin.label.fontSize = (int)(windowRect.height / 8);

        GUI.Label(new Rect(3 * windowRect.width / 4, windowRect.height / 8, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "4 €");
        skin.label.fontSize = (int)(windowRect.height / 12);
    }
    /// <summary>
    /// Draws the pack 4 offer. It adds the GoldTexture icon, and Purchase also messages meni before
    /// meni is re-activated.
    /// </summary>
    public void DoMyWindow4(int windowID)
    {

        GUI.BringWindowToFront(0);
        skin.label.fontSize = (int)(windowRect.height / 12);
        skin.button.fontSize = (int)(windowRect.height / 12);
        if (moma == 0)
            moma = 1;

        GUI.DrawTexture(new Rect(0, 0, windowRect.width, windowRect.height), BackgroundTexture);
        GUI.DrawTexture(new Rect(windowRect.width / 10, windowRect.height / 8, windowRect.height / 7, windowRect.height / 7.5f), BoneTexture);
        GUI.DrawTexture(new Rect(windowRect.width / 10, windowRect.height / 8 + windowRect.height / 7, windowRect.height / 6.5f, windowRect.height / 7.5f), lobanja);

        // The gold icon is placed three rows down, at height/8 + 3*height/7, and is square with
        // side height/3.5. In a 900-pixel-high window that is y ≈ 498.2 with a side of about
        // 257.1.
        GUI.DrawTexture(new Rect(windowRect.width / 10, windowRect.height / 8 + 3 * windowRect.height / 7, windowRect.height / 3.5f, windowRect.height / 3.5f), GoldTexture);
        GUI.Label(new Rect(windowRect.width / 4, windowRect.height / 8, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "- 170000 coins");
        GUI.Label(new Rect(windowRect.width / 4, windowRect.height / 8 + windowRect.height / 7, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "- 60 diamonts");

        if (GUI.Button(new Rect(6 * windowRect.width / 10, 8 * windowRect.height / 10, windowRect.width / 3.2f, windowRect.height / 6.2f), "Purchase"))
        {
            // Passes the integer 2 with the default RequireReceiver option, so meni needs a
            // component with a "rangiranje" method. This message is sent before meni.active is set
            // back to true.
            meni.SendMessage("rangiranje", 2);
            PlayerPrefs.SetInt("rate", 2);
            meni.active = true;
            PlayerPrefs.SetInt("rege", 12);
            moma = 0;
            // "ekstrisa" must exist on a component of PurchaseObject, because RequireReceiver is
            // used.
            PurchaseObject.SendMessage("ekstrisa", SendMessageOptions.RequireReceiver);
            PurchaseState = 2;
            PlayerPrefs.SetInt("rate", 2);
        }


        if (GUI.Button(new Rect(2.7f * windowRect.width / 10, 8 * windowRect.height / 10, windowRect.width / 3.6f, windowRect.height / 6.2f), "not now"))
        {
            meni.active = true;
            print("Got a click");
            this.gameObject.active = false;
            PlayerPrefs.SetInt("rate", 2);
            moma = 0;
        }
        skin.label.fontSize = (int)(windowRect.height / 8);

        GUI.Label(new Rect(3 * windowRect.width / 4, windowRect.height / 8, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "10 €");
        skin.label.fontSize = (int)(windowRect.height / 12);
    }
    /// <summary>
    /// Draws the pack 5 offer, opened by OnGUI with window ID 4. The layout and button steps match
    /// pack 4, and Purchase sends "ekstrisa5".
    /// </summary>
    public void DoMyWindow5(int windowID)
    {

        GUI.BringWindowToFront(0);
        skin.label.fontSize = (int)(windowRect.height / 12);
        skin.button.fontSize = (int)(windowRect.height / 12);
        if (moma == 0)
            moma = 1;

        GUI.DrawTexture(new Rect(0, 0, windowRect.width, windowRect.height), BackgroundTexture);
        GUI.DrawTexture(new Rect(windowRect.width / 10, windowRect.height / 8, windowRect.height / 7, windowRect.height / 7.5f), BoneTexture);
        GUI.DrawTexture(new Rect(windowRect.width / 10, windowRect.height / 8 + windowRect.height / 7, windowRect.height / 6.5f, windowRect.height / 7.5f), lobanja);

        GUI.DrawTexture(new Rect(windowRect.width / 10, windowRect.height / 8 + 3 * windowRect.height / 7, windowRect.height / 3.5f, windowRect.height / 3.5f), GoldTexture);
        GUI.Label(new Rect(windowRect.width / 4, windowRect.height / 8, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "- 400000 coins");
        GUI.Label(new Rect(windowRect.width / 4, windowRect.height / 8 + windowRect.height / 7, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "- 140 diamonts");
        if (GUI.Button(new Rect(6 * windowRect.width / 10, 8 * windowRect.height / 10, windowRect.width / 3.2f, windowRect.height / 6.2f), "Purchase"))
        {
            meni.SendMessage("rangiranje", 2);
            PlayerPrefs.SetInt("rate", 2);
            meni.active = true;
            PlayerPrefs.SetInt("rege", 12);
            moma = 0;
            // "ekstrisa5" must exist on a component of PurchaseObject, because RequireReceiver is
            // used.
            PurchaseObject.SendMessage("ekstrisa5", SendMessageOptions.RequireReceiver);
            PurchaseState = 2;
            PlayerPrefs.SetInt("rate", 2);
        }


        if (GUI.Button(new Rect(2.7f * windowRect.width / 10, 8 * windowRect.height / 10, windowRect.width / 3.6f, windowRect.height / 6.2f), "not now"))
        {
            meni.active = true;
            print("Got a click");
            this.gameObject.active = false;
            PlayerPrefs.SetInt("rate", 2);
            moma = 0;
        }
        skin.label.fontSize = (int)(windowRect.height / 8);

        GUI.Label(new Rect(3 * windowRect.width / 4, windowRect.height / 8, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "20 €");
        skin.label.fontSize = (int)(windowRect.height / 12);
    }
    /// <summary>
    /// Draws the pack 6 offer, opened with window ID 5. It matches pack 4 apart from the amounts,
    /// the price and the "ekstrisa6" message.
    /// </summary>
    public void DoMyWindow6(int windowID)
    {

        GUI.BringWindowToFront(0);
        skin.label.fontSize = (int)(windowRect.height / 12);
        skin.button.fontSize = (int)(windowRect.height / 12);
        if (moma == 0)
            moma = 1;

        GUI.DrawTexture(new Rect(0, 0, windowRect.width, windowRect.height), BackgroundTexture);
        GUI.DrawTexture(new Rect(windowRect.width / 10, windowRect.height / 8, windowRect.height / 7, windowRect.height / 7.5f), BoneTexture);
        GUI.DrawTexture(new Rect(windowRect.width / 10, windowRect.height / 8 + windowRect.height / 7, windowRect.height / 6.5f, windowRect.height / 7.5f), lobanja);

        GUI.DrawTexture(new Rect(windowRect.width / 10, windowRect.height / 8 + 3 * windowRect.height / 7, windowRect.height / 3.5f, windowRect.height / 3.5f), GoldTexture);
        GUI.Label(new Rect(windowRect.width / 4, windowRect.height / 8, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "- 900000 coins");
        GUI.Label(new Rect(windowRect.width / 4, windowRect.height / 8 + windowRect.height / 7, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "- 300 diamonts");
        if (GUI.Button(new Rect(6 * windowRect.width / 10, 8 * windowRect.height / 10, windowRect.width / 3.2f, windowRect.height / 6.2f), "Purchase"))
        {
            meni.SendMessage("rangiranje", 2);
            PlayerPrefs.SetInt("rate", 2);
            meni.active = true;
            PlayerPrefs.SetInt("rege", 12);
            moma = 0;
            // "ekstrisa6" must exist on a component of PurchaseObject, because RequireReceiver is
            // used.
            PurchaseObject.SendMessage("ekstrisa6", SendMessageOptions.RequireReceiver);
            PurchaseState = 2;
            PlayerPrefs.SetInt("rate", 2);
        }


        if (GUI.Button(new Rect(2.7f * windowRect.width / 10, 8 * windowRect.height / 10, windowRect.width / 3.6f, windowRect.height / 6.2f), "not now"))
        {
            meni.active = true;
            print("Got a click");
            this.gameObject.active = false;
            PlayerPrefs.SetInt("rate", 2);
            moma = 0;
        }
        skin.label.fontSize = (int)(windowRect.height / 8);

        GUI.Label(new Rect(3 * windowRect.width / 4, windowRect.height / 8, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "40 €");
        skin.label.fontSize = (int)(windowRect.height / 12);
    }
    /// <summary>
    /// Draws the pack 7 offer, opened with window ID 6. It matches pack 4 apart from the amounts,
    /// the price and the "ekstrisa7" message.
    /// </summary>
    public void DoMyWindow7(int windowID)
    {

        GUI.BringWindowToFront(0);
        skin.label.fontSize = (int)(windowRect.height / 12);
        skin.button.fontSize = (int)(windowRect.height / 12);
        if (moma == 0)
            moma = 1;

        GUI.DrawTexture(new Rect(0, 0, windowRect.width, windowRect.height), BackgroundTexture);
        GUI.DrawTexture(new Rect(windowRect.width / 10, windowRect.height / 8, windowRect.height / 7, windowRect.height / 7.5f), BoneTexture);
        GUI.DrawTexture(new Rect(windowRect.width / 10, windowRect.height / 8 + windowRect.height / 7, windowRect.height / 6.5f, windowRect.height / 7.5f), lobanja);

        GUI.DrawTexture(new Rect(windowRect.width / 10, windowRect.height / 8 + 3 * windowRect.height / 7, windowRect.height / 3.5f, windowRect.height / 3.5f), GoldTexture);
        GUI.Label(new Rect(windowRect.width / 4, windowRect.height / 8, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "- 2000000 coins");
        GUI.Label(new Rect(windowRect.width / 4, windowRect.height / 8 + windowRect.height / 7, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "- 700 diamonts");
        if (GUI.Button(new Rect(6 * windowRect.width / 10, 8 * windowRect.height / 10, windowRect.width / 3.2f, windowRect.height / 6.2f), "Purchase"))
        {

            meni.SendMessage("rangiranje", 2);
            PlayerPrefs.SetInt("rate", 2);
            meni.active = true;
            PlayerPrefs.SetInt("rege", 12);
            moma = 0;
            // "ekstrisa7" must exist on a component of PurchaseObject, because RequireReceiver is
            // used.
            PurchaseObject.SendMessage("ekstrisa7", SendMessageOptions.RequireReceiver);
            PurchaseState = 2;
            PlayerPrefs.SetInt("rate", 2);
        }


        if (GUI.Button(new Rect(2.7f * windowRect.width / 10, 8 * windowRect.height / 10, windowRect.width / 3.6f, windowRect.height / 6.2f), "not now"))
        {
            meni.active = true;
            print("Got a click");
            // Deactivating the object closes the window but keeps PurchaseState at 1, the same as
            // in the other windows.
            this.gameObject.active = false;
            PlayerPrefs.SetInt("rate", 2);
            moma = 0;
        }
        skin.label.fontSize = (int)(windowRect.height / 8);

        GUI.Label(new Rect(3 * windowRect.width / 4, windowRect.height / 8, 8 * windowRect.width / 10, 7 * windowRect.height / 10), "80 €");
        skin.label.fontSize = (int)(windowRect.height / 12);
    }
}
