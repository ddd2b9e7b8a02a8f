/*
 * Renames the object "enemy", sets its roll to -25 degrees, lifts it to at least y 290 and turns
 * it 10 degrees per second.
 */
using UnityEngine;
 
public class NewBehaviourScript68 : MonoBehaviour 
{
public void  Start (){
name="enemy";
Vector3 angles=transform.localEulerAngles; angles.z=-25; transform.localEulerAngles=angles;
if (transform.position.y<290) {Vector3 pos=transform.position; pos.y=290; transform.position=pos;}
}
public void  Update (){
transform.Rotate(0,10*Time.deltaTime,0);
}
}
