/*
 * Seeds stored progress on start: for seven keys, a value below 1 resets that key and its
 * "1"-suffixed partner to 0. If "parice1" is below 1, coins ("parice") become 30000 and "dijamant"
 * 3.
 */
using UnityEngine;

[System.Serializable]
public class kuppref : MonoBehaviour {

	// Use this for initialization
	public void  Start() {
		// A missing key reads as 0, so a key still at 0 also has its partner reset to 0, whatever
		// the partner held.
		if(PlayerPrefs.GetInt("jedan") <1){
			PlayerPrefs.SetInt("jedan", 0);
			PlayerPrefs.SetInt("jedan1", 0);
		}
		if(PlayerPrefs.GetInt("dva") <1){
			PlayerPrefs.SetInt("dva", 0);
			PlayerPrefs.SetInt("dva1", 0);
		}
		if(PlayerPrefs.GetInt("tri") <1){
			PlayerPrefs.SetInt("tri", 0);
			PlayerPrefs.SetInt("tri1", 0);
		}
		if(PlayerPrefs.GetInt("cetiri") <1){
			PlayerPrefs.SetInt("cetiri", 0);
			PlayerPrefs.SetInt("cetiri1", 0);
		}
		if(PlayerPrefs.GetInt("pet") <1){
			PlayerPrefs.SetInt("pet", 0);
			PlayerPrefs.SetInt("pet1", 0);
		}
		if(PlayerPrefs.GetInt("sest") <1){
			PlayerPrefs.SetInt("sest", 0);
			PlayerPrefs.SetInt("sest1", 0);
		}	
		if(PlayerPrefs.GetInt("sedam") <1){
			PlayerPrefs.SetInt("sedam", 0);
			PlayerPrefs.SetInt("sedam1", 0);
		}
		if(PlayerPrefs.GetInt("parice1") <1){
			PlayerPrefs.SetInt("parice", 30000);
			PlayerPrefs.SetInt("dijamant", 3);
		}	
	}
	
	// Update is called once per frame
	public void  Update (){

	}
}
