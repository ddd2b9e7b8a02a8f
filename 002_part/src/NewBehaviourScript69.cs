/*
 * Start and Update are empty, so the component has no behaviour.
 */
using UnityEngine;
 
public class NewBehaviourScript69 : MonoBehaviour 
{
public void  Start (){
}
public void  Update (){
}
}
