/*
 * Rotates the object 5 degrees per second around x and 12 around y.
 */
using UnityEngine;
 
public class NewBehaviourScript66 : MonoBehaviour 
{
public void  Start (){
}
public void  Update (){
transform.Rotate(5*Time.deltaTime,12*Time.deltaTime,0);
}
}
