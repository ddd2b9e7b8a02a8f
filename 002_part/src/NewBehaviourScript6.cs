using UnityEngine;
 
public class NewBehaviourScript6 : MonoBehaviour 
{
public void  Start (){
transform.position=new Vector3(0,0,0);
}

public void  Update (){
// Reset every frame, pinning the object to the world origin.
transform.position=new Vector3(0,0,0);
}
}
