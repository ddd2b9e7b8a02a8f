/*
 * Moves the object along its local z at Speed units per second and rolls it at Speed+100 degrees
 * per second.
 */
using UnityEngine;
 
public class NewBehaviourScript60 : MonoBehaviour 
{
public int Speed;
public NewBehaviourScript60 (){
Speed = 120;
}
public void  Start (){
}

public void  Update (){
{
transform.Translate(0,0,Speed*Time.deltaTime);
transform.Rotate(0,0,(Speed+100)*Time.deltaTime);
}
}
}
