using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript91 : MonoBehaviour {

	public int State = 0;
	/// <summary>
	/// Timeline: 3 s still, then alternating pitch phases; after about 12 s State stays at 2.
	/// </summary>
	public virtual IEnumerator  Start (){
	  yield return new WaitForSeconds ( 3) ;
   State =1;
   yield return new WaitForSeconds ( 1) ;
   State =2;
  yield return new WaitForSeconds ( 2) ;
   State =1;
   yield return new WaitForSeconds ( 1) ;
   State =2;
  yield return new WaitForSeconds ( 2) ;
  State =0;
   yield return new WaitForSeconds ( 2) ;
   State =1;
   yield return new WaitForSeconds ( 1) ;
   State =2;
}

	public virtual void  Update (){
 // State 1 pitches at +16 degrees per second, state 2 at -16, and 0 holds.
 if( State == 1 ) {
transform.Rotate (16 * Time.deltaTime ,0,0);
}

  if( State == 2 ) {
transform.Rotate ( -16 * Time.deltaTime ,0,0);
}
	// Euler x reads back in the range 0 to 360; below 180 it is read as 360 to 540, so the pitch
	// is kept between 350 and 375 (-10 to 15 degrees).
	float pitch = transform.localEulerAngles.x; if (pitch < 180) pitch += 360;
	if(pitch < 350 ) {
Vector3 angles = transform.localEulerAngles; angles.x=350; transform.localEulerAngles = angles;
}

	if(pitch > 375 ) {
Vector3 angles = transform.localEulerAngles; angles.x=375; transform.localEulerAngles = angles;
}
}

	
}
