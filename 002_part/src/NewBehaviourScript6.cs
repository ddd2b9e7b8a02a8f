/*
 * Resets the object to the world origin in Start and every frame.
 */
using UnityEngine;
 
public class NewBehaviourScript6 : MonoBehaviour 
{
public void  Start (){
transform.position=Vector3.zero;
}

public void  Update (){
transform.position=Vector3.zero;
}
}
