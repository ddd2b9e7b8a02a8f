/*
 * Plays the attached AudioSource once, when the object starts.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript92 : MonoBehaviour {

	public virtual void  Start (){
	 GetComponent<AudioSource>().Play ();
}

	public virtual void  Update (){
}

	
}
