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
	// Euler x reads back in the range 0 to 360, so any pitch below 350 is set to 350.
	if(transform.localEulerAngles.x < 350 ) {
Vector3 v = transform.localEulerAngles; v.x=350; transform.localEulerAngles = v;
}

	if(transform.localEulerAngles.x > 375 ) {
Vector3 c = transform.localEulerAngles; c.x=375; transform.localEulerAngles = c;
}
}

	
}
