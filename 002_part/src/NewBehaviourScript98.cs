/*
 * Both Unity callbacks have empty bodies, so attaching this component changes nothing.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript98 : MonoBehaviour {

	public virtual void  Start (){
}

	public virtual void  Update (){
}

	
}
