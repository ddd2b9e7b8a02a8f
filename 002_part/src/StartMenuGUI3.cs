/*
 * Profile menu screen. It reads the saved rank and money, then shows the rank name, the rank icon
 * and a progress bar toward the next rank threshold. It also lets the player type a name, which is
 * written back to PlayerPrefs on every GUI pass. Once a name exists, it offers a VR toggle; while
 * VR is on, it also offers an autofire toggle and a three-way screen-size choice, all stored as
 * PlayerPrefs integers. Start is a timed coroutine that unlocks the NEXT button after 0.3 seconds.
 * NEXT, or the end of Start when "testiranje" is 1, loads the "loader" scene.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
[System.Serializable]
public class StartMenuGUI3 : MonoBehaviour
{
	public GUISkin gSkin;
	public string InputText;
	public Texture2D[] textu;
	public string[] rang;
	public Texture textur;
	public Texture2D backdrop;
	public Transform PrefabA;
	private bool isLoading;
	public string namet;
	public string Password;
	public int PlaneIndex;
	public float novac;
	public int Extra;
	public int NextEnabled;
	public Texture mark;
	public Texture vrtex;
	public int cmok;
	public int cinin;
	public Texture texp;
	public Texture texpl;
	/// <summary>
	/// Progress toward the next rank on a 0 to 1000 scale; 1000 draws a fill half the screen wide.
	/// </summary>
	public int ProgressPercent = 100;
	
	public System.Collections.IEnumerator Start()
	{
		// Money thresholds per rank: rank n spans rankovi[n] up to rankovi[n+1], so a rank needs a
		// following entry and the stored rank indexes 0 through 17 of these 19 values.
		int[] rankovi = new int[]{0, 1200, 3500, 7000, 14000, 25000, 50000, 80000, 120000, 180000, 300000, 500000, 800000, 1200000, 1600000, 2000000, 2500000, 3500000, 8000000};
		cinin = PlayerPrefs.GetInt("rank");
		novac = PlayerPrefs.GetInt("parice" + 1);
		// Example: rank 1 with 2350 money gives 1000 * (2350 - 1200) / (3500 - 1200) = 500, a
		// half-filled bar; novac is a float, so the fraction survives until the cast.
		ProgressPercent = (int)(1000 * (novac - rankovi[cinin]) / (rankovi[cinin + 1] - rankovi[cinin]));
		PlayerPrefs.SetInt("server", 0);
		PlayerPrefs.SetInt("singl", 0);
		yield return new WaitForSeconds(0.3f);
		NextEnabled = 1;
		yield return new WaitForSeconds(5);
		this.PlaneIndex = 1;
		yield return new WaitForSeconds(5);
		if (PlayerPrefs.GetInt("testiranje") == 1)
		{
			Application.LoadLevel("loader");
		}
	}
	
	public virtual void OnGUI()
	{
		// Font sizes scale with screen height, so text keeps its proportion on any resolution;
		// without a skin the default one is left as it is.
		if (gSkin)
		{
			GUI.skin = gSkin;
			gSkin.label.fontSize = Screen.height / 16;
			gSkin.button.fontSize = Screen.height / 12;
			gSkin.textField.fontSize = Screen.height / 14;
		}
		GUIStyle background = new GUIStyle();
		background.normal.background = backdrop;
		GUI.Label(new Rect(0, 0, Screen.width, Screen.height), string.Empty, background);
		// The prompt shows only while no name is stored; the name field below is drawn either way.
		if (PlayerPrefs.GetString("ime") == string.Empty)
		{
			GUI.Label(new Rect(Screen.width / 2 - Screen.width / 8, Screen.height / 2 - Screen.height / 14, Screen.width / 2, Screen.height / 10), "WRITE NAME");
		}
		// Reading and writing "ime" on every pass keeps the stored name in step with the field,
		// which takes at most 12 characters. The later empty-name checks see this pass's edit.
		namet = PlayerPrefs.GetString("ime");
		namet = GUI.TextField(new Rect(Screen.width / 2 - Screen.width / 8, Screen.height / 2, Screen.width / 4, Screen.height / 10), namet, 12);
		PlayerPrefs.SetString("ime", namet);
		if (gSkin)
		{
			// This is raised after the name field, so only the rank label and what follows use the
			// larger size; the next pass sets it back to height/16.
			gSkin.label.fontSize = Screen.height / 12;
		}
		// rang and textu need an entry for each rank index read from "rank".
		GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 2 + Screen.height / 7, Screen.width, Screen.height / 2), "RANK: " + rang[cinin]);
		GUI.DrawTexture(new Rect(Screen.width / 2 - Screen.height / 8, Screen.height / 5, Screen.height / 4, Screen.height / 4), textu[cinin]);
		// The fill width is ProgressPercent * W / 2000, so 500 gives W/4. texp is drawn after the
		// fill at the full W/2, so it sits over it.
		GUI.DrawTexture(new Rect(Screen.width / 4, 4 * Screen.height / 5, ProgressPercent * Screen.width / 2000, Screen.height / 26), texpl);
		GUI.DrawTexture(new Rect(Screen.width / 4, 4 * Screen.height / 5, Screen.width / 2, Screen.height / 26), texp);
		if (isLoading)
		{
			GUI.Label(new Rect(Screen.width / 2 - 110, Screen.height / 2 - 60, 400, 70), "Loading...");
		}
		if (PlayerPrefs.GetString("ime") != string.Empty)
		{
			// Each VR state draws its own button at the same rect, and the mark texture over it
			// shows that VR is on; turning VR on also starts VrReadyDelay.
			if (PlayerPrefs.GetInt("vreal") == 0)
			{
				if (GUI.Button(new Rect(3 * Screen.width / 8, 1 * Screen.height / 15, Screen.width / 4, 0.15f * Screen.height), "VR"))
				{
					PlayerPrefs.SetInt("vreal", 1);
					StartCoroutine(VrReadyDelay());
				}
			}
			if (PlayerPrefs.GetInt("vreal") == 1)
			{
				if (GUI.Button(new Rect(3 * Screen.width / 8, 1 * Screen.height / 15, Screen.width / 4, 0.15f * Screen.height), "VR"))
				{
					PlayerPrefs.SetInt("vreal", 0);
				}
			}
			if (PlayerPrefs.GetInt("vreal") == 1)
			{
				GUI.DrawTexture(new Rect(3 * Screen.width / 8, 1 * Screen.height / 15, Screen.width / 4, 0.15f * Screen.height), mark);
			}
			if (PlayerPrefs.GetInt("vreal") == 1)
			{
				if (PlayerPrefs.GetInt("autofire") != 0)
				{
					if (GUI.Button(new Rect(Screen.width / 18, 1 * Screen.height / 15, Screen.width / 4, 0.15f * Screen.height), "autofire"))
					{
						PlayerPrefs.SetInt("autofire", 0);
					}
				}
				if (PlayerPrefs.GetInt("autofire") == 0)
				{
					if (GUI.Button(new Rect(Screen.width / 18, 1 * Screen.height / 15, Screen.width / 4, 0.15f * Screen.height), "autofire"))
					{
						PlayerPrefs.SetInt("autofire", 1);
					}
				}
				if (PlayerPrefs.GetInt("autofire") == 1)
				{
					GUI.DrawTexture(new Rect(Screen.width / 18, 1 * Screen.height / 15, Screen.width / 4, 0.15f * Screen.height), mark);
				}
				// note4 holds the screen size: 0 for 4.8 in, 1 for 5.1 in, 2 for 5.5 in, with the
				// mark drawn on the selected one. Clicking the selected 5.1 or 5.5 button drops
				// the value back to 0.
				if (PlayerPrefs.GetInt("note4") != 0)
				{
					if (GUI.Button(new Rect(5.5f * Screen.width / 8, 1 * Screen.height / 15, Screen.width / 4, 0.15f * Screen.height), "4.8 in"))
					{
						PlayerPrefs.SetInt("note4", 0);
					}
				}
				if (PlayerPrefs.GetInt("note4") == 0)
				{
					if (GUI.Button(new Rect(5.5f * Screen.width / 8, 1 * Screen.height / 15, Screen.width / 4, 0.15f * Screen.height), "4.8 in"))
					{
						PlayerPrefs.SetInt("note4", 0);
					}
				}
				if (PlayerPrefs.GetInt("note4") == 0)
				{
					GUI.DrawTexture(new Rect(5.5f * Screen.width / 8, 1 * Screen.height / 15, Screen.width / 4, 0.15f * Screen.height), mark);
				}
				if (PlayerPrefs.GetInt("note4") != 1)
				{
					if (GUI.Button(new Rect(5.5f * Screen.width / 8, 4 * Screen.height / 15, Screen.width / 4, 0.15f * Screen.height), "5.1 in"))
					{
						PlayerPrefs.SetInt("note4", 1);
					}
				}
				if (PlayerPrefs.GetInt("note4") == 1)
				{
					if (GUI.Button(new Rect(5.5f * Screen.width / 8, 4 * Screen.height / 15, Screen.width / 4, 0.15f * Screen.height), "5.1 in"))
					{
						PlayerPrefs.SetInt("note4", 0);
					}
				}
				if (PlayerPrefs.GetInt("note4") == 1)
				{
					GUI.DrawTexture(new Rect(5.5f * Screen.width / 8, 4 * Screen.height / 15, Screen.width / 4, 0.15f * Screen.height), mark);
				}
				if (PlayerPrefs.GetInt("note4") != 2)
				{
					if (GUI.Button(new Rect(5.5f * Screen.width / 8, 7 * Screen.height / 15, Screen.width / 4, 0.15f * Screen.height), "5.5 in"))
					{
						PlayerPrefs.SetInt("note4", 2);
					}
				}
				if (PlayerPrefs.GetInt("note4") == 2)
				{
					if (GUI.Button(new Rect(5.5f * Screen.width / 8, 7 * Screen.height / 15, Screen.width / 4, 0.15f * Screen.height), "5.5 in"))
					{
						PlayerPrefs.SetInt("note4", 0);
					}
				}
				if (PlayerPrefs.GetInt("note4") == 2)
				{
					GUI.DrawTexture(new Rect(5.5f * Screen.width / 8, 7 * Screen.height / 15, Screen.width / 4, 0.15f * Screen.height), mark);
				}
			}
			if (PlayerPrefs.GetInt("vreal") == 1)
			{
				if (cmok == 1)
				{
					GUI.DrawTexture(new Rect(2 * Screen.width / 10, 2.6f * Screen.height / 10, 3 * Screen.width / 5, 2 * Screen.height / 4), vrtex);
				}
			}
		}
		if (PlayerPrefs.GetString("ime") != string.Empty)
		{
			if (NextEnabled == 1)
			{
				if (GUI.Button(new Rect(Screen.width - Screen.width / 5, 4 * Screen.height / 5, Screen.width / 6, Screen.height / 8), "NEXT"))
				{
					Handheld.StartActivityIndicator();
					// Both branches load the same scene; only the first press also stores
					// "setings" as 1.
					if (PlayerPrefs.GetInt("setings") < 1)
					{
						Application.LoadLevel("loader");
						PlayerPrefs.SetInt("setings", 1);
					}
					else
					{
						Application.LoadLevel("loader");
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Sets cmok to 1 for five seconds, so OnGUI shows the vrtex picture while VR is on, then
	/// clears it.
	/// </summary>
	public System.Collections.IEnumerator VrReadyDelay()
	{
		cmok = 1;
		yield return new WaitForSeconds(5);
		cmok = 0;
	}
}
