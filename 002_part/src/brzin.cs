/*
 * Moves the object forward along its local Z at Speed units per second.
 */
using UnityEngine;

public class brzin : MonoBehaviour {
public float Speed=50f;

	 void  Start (){
	}

   void  Update () {
   transform.Translate(0, 0, Speed * Time.deltaTime);
}
}
