/*
 * Plays the music only when "muzika" is 0, which is also what a missing key gives.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript95 : MonoBehaviour {

	public virtual void  Start (){
	if(PlayerPrefs.GetInt("muzika") == 0){
	GetComponent<AudioSource>().Play();
}
}

	public virtual void  Update (){
}

	
}
