/*
 * Destroys its own GameObject after DelaySeconds; the constructor's 2.5 applies unless serialized
 * data overrides it.
 */
using UnityEngine;
using System.Collections;
 
public class NewBehaviourScript63 : MonoBehaviour 
{
public float DelaySeconds;
public NewBehaviourScript63 (){
DelaySeconds=2.5f;
}
public IEnumerator Start (){
yield return new WaitForSeconds (DelaySeconds);
Destroy(gameObject);
}
public void  Update (){
}
}
