/*
 * An upgrade shop: each name in prod is a PlayerPrefs key holding a level from 1 to 7, drawn as a
 * bar. A button buys the next level with coins stored under novac. Lacking coins shows a notice
 * that la hides after 3 seconds, and BACK loads the meni scene.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class proda : MonoBehaviour {
public Texture textur;
public Texture textu;
public GUISkin gSkin;
public Texture2D backdrop;
public string[] prod;
public Vector2 scrollPosition = Vector2.zero;
public int ShowNotEnoughCoins=1;
public void Start()
	{
	PlayerPrefs.SetInt("novac",230000);
	}

public void Update () {
	
	
	
	}
public void OnGUI()
	{
	if(gSkin)
		GUI.skin = gSkin;
		GUIStyle prision = new GUIStyle();
	prision.normal.background = backdrop;
	GUI.Label(new Rect(0, 0, Screen.width, Screen.height), "" ,prision);
		float pod=Screen.height/6.5f;
		// Font sizes on the shared skin are rewritten every GUI pass so text follows screen
		// height.
		gSkin.textField.fontSize=Screen.height/22;
		gSkin.textArea.fontSize=4;
		gSkin.button.fontSize=Screen.height/22;
		gSkin.window.fontSize=Screen.height/18;
		gSkin.box.fontSize=Screen.height/18;
		gSkin.label.fontSize=Screen.height/28;
		
		

		scrollPosition = GUI.BeginScrollView (new Rect (Screen.width / 7, Screen.height/4, Screen.width/1.2f, Screen.height/1.64f), scrollPosition, new Rect (0, 0, Screen.width/1.6f, Screen.height*2));
        
        
			for(int i=0;i<prod.Length;i++){
				
				// A missing key reads 0, so every product starts at level 1.
				if(PlayerPrefs.GetInt(prod[i])==0)
					PlayerPrefs.SetInt(prod[i],1);
				
				int level=PlayerPrefs.GetInt(prod[i]);
				GUI.Label (new Rect (5,Screen.height/8+pod*i, Screen.width/5, Screen.height/10), prod[i]);
				// Bar length uses integer math: level 3 on a 1080-wide screen gives 3*1080/21 =
				// 154 px.
				GUI.DrawTexture(new Rect(Screen.width/5.1f,Screen.height/8+pod*i, level*Screen.width/21, Screen.height/11), textur);
				GUI.DrawTexture(new Rect(5,Screen.height/8+pod*i, Screen.width/1.9f, Screen.height/11), textu);
						
						if(PlayerPrefs.GetInt(prod[i])<7)
						{
				// The price is 200 times the level cubed: 200, 1600, 5400, 12800, 25000 and 43200
				// for levels 1–6; level 7 shows FULL.
				if(GUI.Button (new Rect((Screen.width/2)+Screen.width/12,Screen.height/8+pod*i, Screen.width/8, Screen.height/11),(200*level*level*level).ToString("f0"))){
				if(PlayerPrefs.GetInt("novac")<200*level*level*level)
				{
				ShowNotEnoughCoins=1;
				SendMessage("la");
				}
				// Only one branch runs per click, because the shortfall branch leaves the balance
				// unchanged.
				if(PlayerPrefs.GetInt("novac")>=200*level*level*level)
				{
				
				PlayerPrefs.SetInt("novac",PlayerPrefs.GetInt("novac")-(200*level*level*level));
				PlayerPrefs.SetInt(prod[i],PlayerPrefs.GetInt(prod[i])+1);}
				}
				}
				else
				GUI.Button(new Rect((Screen.width/2)+Screen.width/12,Screen.height/8+pod*i, Screen.width/8, Screen.height/11),"FULL");
		}
			GUI.EndScrollView();
		if(ShowNotEnoughCoins==1)	
		GUI.Label(new Rect(Screen.width/2-Screen.width/4, Screen.height/5, Screen.width/2, Screen.height/7), "NOT ENOUGH COINTS. DO YOU WANT TO BUY MORE");
		GUI.Label(new Rect(Screen.width/32, Screen.height/35, Screen.width/2, Screen.height/7), "COINTS  "+PlayerPrefs.GetInt("novac").ToString("f0"));
		if(GUI.Button(new Rect(Screen.width/32,Screen.height/8, Screen.width/8, Screen.height/11), "BACK"))
		Application.LoadLevel("meni");}
		public IEnumerator la () {
	yield return new WaitForSeconds (3);
	ShowNotEnoughCoins=0;}

}
