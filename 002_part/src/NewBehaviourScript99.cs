/*
 * Spawns bong at pric on every frame the mouse is held, and removes itself after LifetimeSeconds.
 * Start keeps a count per object name in PlayerPrefs. It destroys the object at once when "tutor"
 * is above 0, the count is already set and boki is 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript99 : MonoBehaviour {

	public Camera MainCamera;
public Transform pric;
public GameObject bong;
public float LifetimeSeconds = 5f;
public int ReservedCounter;
public float ZoneLeft;
public float ZoneTop;
public float ZoneWidth = 1f;
public float ZoneHeight = 1f;
public int boki;

	 
   	
	public virtual IEnumerator  Start (){
	 
  if(PlayerPrefs.GetInt("tutor") > 0 && PlayerPrefs.GetInt(name) > 0 && boki == 0){
Destroy(gameObject);
}
   PlayerPrefs.SetInt( name,PlayerPrefs.GetInt(name) +1);
    yield return new WaitForSeconds ( LifetimeSeconds) ;
   Destroy ( gameObject) ;
}

	public virtual void  Update (){
 if(Input.GetMouseButton(0)) {
	       Ray r =  MainCamera.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
 if(!Physics.Raycast(r)){
 // A press that hits no collider must fall strictly inside ZoneLeft to ZoneLeft+ZoneWidth of the
 // screen width, so 0.5 and 0.5 on a screen 800 pixels wide allow x between 400 and 800.
 if(Input.mousePosition.x <= ZoneLeft*Screen.width) {
return;
}
 if(Input.mousePosition.x >= ZoneLeft*Screen.width+ZoneWidth*Screen.width) {
return;
}
}
  pric.SendMessage("kraj");
Instantiate(bong,pric.position,pric.rotation);
}
}
	public virtual void  kraj (){
	  Destroy( gameObject);
}

	
}
