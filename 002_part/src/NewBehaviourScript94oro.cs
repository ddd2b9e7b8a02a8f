/*
 * Reads the "oznaka" index and sets mesta at that index as the main texture on every object tagged
 * "oznaka".
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript94oro : MonoBehaviour {

	public Texture2D[] mesta;

	public virtual void  Start (){
 int br =PlayerPrefs.GetInt("oznaka");
 foreach (GameObject nishan in GameObject.FindGameObjectsWithTag ("oznaka")){
	nishan.GetComponent<Renderer>().material.mainTexture=mesta[br];
}
}

	public virtual void  Update (){
}

	
}
