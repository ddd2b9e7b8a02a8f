/*
 * Moves forward along local z at ForwardSpeed units per second, independent of frame rate.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript9 : MonoBehaviour {

	public int ForwardSpeed = 120;
	public virtual void  Start (){
}

	public virtual void  Update (){
	transform.Translate(0,0,ForwardSpeed*Time.deltaTime);
}

	
}
