/*
 * Casts a ray skret units ahead from RayOrigin. While the ray hits something the object yaws at 5
 * degrees per second; otherwise it faces the object found by TargetName.
 */
using UnityEngine;

public class bodokr : MonoBehaviour {
public Transform RayOrigin;
public string TargetName="amerikaa";

public Transform Target;


	void  Start (){
	 Target =GameObject.Find(TargetName).transform;
	}

	void  Update (){
	RaycastHit   hit ;
	Vector3 fwd=transform.TransformDirection(Vector3.forward);
	    if(Physics.Raycast (RayOrigin.position, fwd, out hit,skret)){
	        transform.Rotate(0,5*Time.deltaTime,0);
	    }
	    else{
	           transform.LookAt(Target);
	    }
	}
public int skret=20;
}
