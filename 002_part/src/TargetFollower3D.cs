/*
 * Each frame puts obj at this object's x and z divided by 100, with y fixed at HeightOffset; for
 * example (500, 0, -300) gives (5, HeightOffset, -3).
 */
using UnityEngine;

[System.Serializable]
public class TargetFollower3D : MonoBehaviour {
	public Transform obj;
	public float HeightOffset=-10000;
	
	public void  Start() {
	}
	// Update is called once per frame
	public void  Update() {
	float x = transform.position.x/100;
	obj.position = new Vector3(x, obj.position.y, obj.position.z);
	float z = transform.position.z/100;
	obj.position = new Vector3(obj.position.x, obj.position.y, z);
	obj.position = new Vector3(obj.position.x, HeightOffset, obj.position.z);
	}
}
