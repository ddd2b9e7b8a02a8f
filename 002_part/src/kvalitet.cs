/*
 * On start sets "rate1" to 1, counts one more launch in "pojav", and picks one fullscreen scale by
 * screen height: 40% from 1200, 50% from 1000, 55% above 700 (also setting "kvalitet" to 1), else
 * 60%.
 */
using UnityEngine;

[System.Serializable]
public class kvalitet : MonoBehaviour {
	public int ResolutionSet;
	// Use this for initialization
	public void  Start() {
		PlayerPrefs.SetInt("rate1", 1);
		PlayerPrefs.SetInt("pojav", PlayerPrefs.GetInt("pojav")+1);
		if(Screen.height>=1200){
			Screen.SetResolution (4*Screen.width/10, 4*Screen.height/10,true);
			ResolutionSet=1;
		}
		// ResolutionSet stops a later branch from applying a second scale.
		if(Screen.height>=1000 && Screen.height<1200 && ResolutionSet==0){
			Screen.SetResolution (5*Screen.width/10, 5*Screen.height/10,true);
			ResolutionSet=1;
		}
		if(Screen.height>700 && Screen.height<1000 && ResolutionSet==0){
			PlayerPrefs.SetInt("kvalitet",1);
			// For 1920x1080, 5.5f*1920/10 is 1056, truncated by the cast.
			Screen.SetResolution ((int)(5.5f*Screen.width/10), (int)(5.5f*Screen.height/10),true);
			ResolutionSet=1;
	}
		if(Screen.height<=700 && ResolutionSet==0){
			Screen.SetResolution (6*Screen.width/10, 6*Screen.height/10,true);
			ResolutionSet=1;
		}
	}
	
	// Update is called once per frame
	public void  Update (){
	}
}
