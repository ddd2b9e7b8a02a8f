/*
 * Turns this object to face the main camera every frame, tipped 90 degrees about X, only while
 * visible.
 */
using UnityEngine;

public class FuelCellGlowLookAt33 : MonoBehaviour
{
	// Update is called once per frame
	void Update (){
		transform.LookAt(Camera.main.transform);
		Vector3 euler = transform.eulerAngles;
		euler.x += 90;
		transform.eulerAngles = euler;
	}
	void OnBecameVisible() {
		enabled = true;
	}
	void OnBecameInvisible() {
		enabled = false;
	}
}
