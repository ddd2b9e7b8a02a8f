/*
 * Each frame finds the nearest object tagged pravac, yaws toward it by at most speed*deltaTime
 * degrees, and returns the signed bearing.
 */
using UnityEngine;

[System.Serializable]
public class pravac : MonoBehaviour {
public float speed = 70.0f;
public float angle = 23.0f;
	
	public Transform closest;
	
public void Start()
{
}

public float Update () {
GameObject[] waypoints;
waypoints=GameObject.FindGameObjectsWithTag("pravac");
float shortestDistance = Mathf.Infinity;
Vector3 position = transform.position;
	foreach (GameObject go in waypoints)
	{
		Vector3 diff = go.transform.position - position;
		// Squared distances keep the same order without a square root.
		float sqrDistance = diff.sqrMagnitude;
		if (sqrDistance < shortestDistance) {
				closest = go.transform;
				shortestDistance = sqrDistance;
			}
	}

	if (closest) {


		Vector3 localPoint = transform.InverseTransformPoint(closest.position);
		angle = Mathf.Atan2(localPoint.x, localPoint.z) * Mathf.Rad2Deg;

		float rotateAmount = speed * Time.deltaTime;
		// At speed 70 and a 0.02 s frame the cap is 1.4 degrees, so a bearing of 30 turns 1.4 now;
		// positive bearings lie to the right.
		float rotateAmountClamped = Mathf.Clamp(angle, -rotateAmount, rotateAmount);
		transform.Rotate(0, rotateAmountClamped, 0);
		return angle;
		
	} else
		return 0;
}
}
