/*
 * Draws a level-select grid with two tiles per row: each tile's texture, a highlight over the
 * level stored under "nebo", and a lock with unlock text on tiles above the player's rank.
 * Clicking an open tile stores its index and loads "ww3vodaproba". BACK hides this object and
 * shows meni, which Start hides.
 */
using UnityEngine;

[System.Serializable]
public class LevelSelect : MonoBehaviour {
	public GUISkin skin;
	public Texture[] LevelTextures;
	public Texture texpoz;
	public int SelectedLevel;
	public int Row;
	public GameObject meni;
	/// <summary>
	/// Minimum rank for each tile, indexed like LevelTextures; a tile opens once rank is at least
	/// its entry.
	/// </summary>
	public int[] mapp = new int[]{0, 3, 6, 9};
	public Texture @lock;
	public int rank;
	// Use this for initialization
	public void  Start (){
	meni.active=false;
	rank=PlayerPrefs.GetInt("rank");
	}
	
	// Update is called once per frame
	public void  Update (){
	SelectedLevel=PlayerPrefs.GetInt("nebo");
	}
	
	public void  OnGUI (){
	GUI.skin=skin;
	skin.button.fontSize=Screen.height/18;
	skin.label.fontSize=Screen.height/18;
	for(var i=0; i<LevelTextures.Length;i++){
	
	Row=i/2;
	if(rank>=mapp[i]){
		// Column is i-2*Row, so i=3 gives Row 1 and column 1, placing the tile at (w/10+4w/10,
		// h/10+4h/10), the screen centre.
		if(GUI.Button (new Rect (Screen.width/10+4*(i-2*Row)*Screen.width/10, Screen.height/10+4*Row*Screen.height/10, 3*Screen.width/10, 3*Screen.height/10),"")){
			PlayerPrefs.SetInt("nebo", i);
			Application.LoadLevel("ww3vodaproba");
			}
			}
	
	GUI.DrawTexture(new Rect (Screen.width/10+4*(i-2*Row)*Screen.width/10, Screen.height/10+4*Row*Screen.height/10, 3*Screen.width/10, 3*Screen.height/10), LevelTextures[i]);
	
	if(SelectedLevel==i)GUI.DrawTexture(new Rect (Screen.width/10+4*(SelectedLevel-2*Row)*Screen.width/10, Screen.height/10+4*Row*Screen.height/10, 3*Screen.width/10, 3*Screen.height/10), texpoz);
	
	
	if(rank<mapp[i]){
		GUI.DrawTexture(new Rect (Screen.width/10+4*(i-2*Row)*Screen.width/10, Screen.height/10+4*Row*Screen.height/10, 3*Screen.width/10, 3*Screen.height/10), @lock);
		// Shows mapp[i]+1, so the second tile reads "Unlock at 4 level".
		GUI.Label(new Rect (Screen.width/9+4*(i-2*Row)*Screen.width/10, Screen.height/8+4*Row*Screen.height/10, 3*Screen.width/10, 3*Screen.height/10), "Unlock at "+(mapp[i]+1).ToString("f0")+" level");
		}
		}
	if(GUI.Button (new Rect (Screen.width-Screen.width/6.3f, 9.1f*Screen.height/10, Screen.width/7, Screen.height/12), "BACK")){
		gameObject.active=false;
		meni.active=true;
		}
		}
}
