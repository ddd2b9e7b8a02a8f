/*
 * PlaySound plays the AudioSource and stops it 0.3 seconds later; as an iterator it runs only when
 * started as a coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript90 : MonoBehaviour {

	public virtual void  Start (){
}

	public virtual void  Update (){
}
	public virtual IEnumerator  PlaySound (){
	 AudioSource audio = GetComponent(typeof(AudioSource)) as AudioSource;

  audio.Play (  ) ;
   
  yield return new WaitForSeconds (0.3f ) ;
   
  audio.Stop (  ) ;
}

	
}
