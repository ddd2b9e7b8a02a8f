using UnityEngine;
using System.Collections;

[System.Serializable]
public class mesecina : MonoBehaviour {
	public float Scale=5000;
	public  float GrowthSpeed=15000;
	public Light MainLight;
	public Light SecondaryLight;
	public int Duration=300;
	public float Elapsed;
	public Texture FadeTexture;
	public Texture EndTexture;
	public float scal=1;
	public int EndReached;
	public GameObject scor;
	public GUISkin skin;
	
	// Use this for initialization
	public IEnumerator  Start(){
	
	// After Duration seconds, time slows to 5 percent. Later WaitForSeconds calls run on scaled
	// time, so 0.03 becomes about 0.6 real seconds.
	yield return new WaitForSeconds (Duration);
		Time.timeScale = 0.05f;
	MainLight.GetComponent<Light>().intensity=8;
	SecondaryLight.GetComponent<Light>().intensity=8;
	scor=GameObject.Find("scor");
	yield return new WaitForSeconds (0.03f);
	EndReached=1;
	// The reward is six coins per score point, added once, just before the "prekid" scene loads.
	// The label in OnGUI shows the same amount.
	PlayerPrefs.SetInt("parice", PlayerPrefs.GetInt("parice")+scor.GetComponent<ScoreCounter>().score*6);
	
	yield return new WaitForSeconds (0.2f);
	Application.LoadLevel("prekid");
	}
	
	// Update is called once per frame
	public void  Update (){
	// Growth is sized so the scale rises about 56000 * scal over the Duration seconds.
	GrowthSpeed=scal*56000/Duration;
	Scale+=GrowthSpeed*Time.deltaTime;
	transform.localScale=new Vector3(Scale,Scale,Scale);
	}
	
	public void  OnGUI() {
	GUI.skin=skin;
	skin.label.fontSize=Screen.height/5;
	// The fade appears only after the lights were set to 8 at the end of the round.
	if(MainLight.GetComponent<Light>().intensity==8){
	GUI.DrawTexture(new Rect (-Elapsed/2, -Elapsed/3, (1+Elapsed)*Screen.width, (1+Elapsed/4)*Screen.height), FadeTexture);
	if(EndReached==1){
		GUI.DrawTexture(new Rect (-Elapsed/2, -Elapsed/3, (1+Elapsed)*Screen.width, (1+Elapsed/4)*Screen.height), EndTexture);
		GUI.Label(new Rect (Screen.width/3, Screen.height/15, Screen.height, Screen.height), "+ " +(scor.GetComponent<ScoreCounter>().score*6).ToString("f0"));
		}
		Elapsed=Elapsed+Time.deltaTime;
		}
		
	}
}
