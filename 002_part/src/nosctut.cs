/*
 * Removes "Spawn", shows IntroTexture full screen after two seconds, then five seconds later
 * nearly freezes time and loads "pocetak".
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class nosctut : MonoBehaviour {
	public Texture IntroTexture;
	public int FadeState;
	// Use this for initialization
	public IEnumerator  Start (){
		Destroy(GameObject.Find("Spawn"));
		yield return new WaitForSeconds(2);
		FadeState=1;
		yield return new WaitForSeconds(5);
		Time.timeScale = 0.0001f;
		// This wait runs in scaled time, so at scale 0.0001 it lasts about five real seconds.
		yield return new WaitForSeconds(0.0005f);
		Application.LoadLevel("pocetak");
		PlayerPrefs.SetInt("aviii",1);
		}
		// Update is called once per frame
	public void  Update (){
	}
	public void  OnGUI (){
	if(FadeState==1)GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height*3/3), IntroTexture);
	}
}
