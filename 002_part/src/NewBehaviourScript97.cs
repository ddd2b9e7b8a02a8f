/*
 * Waits 1.5 seconds, then loads the "loader" scene and starts the handheld activity indicator.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript97 : MonoBehaviour {

	public virtual IEnumerator  Start (){
	 yield return new WaitForSeconds(1.5f);
	Application.LoadLevel("loader");
Handheld.StartActivityIndicator();
}

	public virtual void  Update (){
}

	
}
