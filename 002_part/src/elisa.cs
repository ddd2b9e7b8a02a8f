/*
 * Spins the object about its local Z axis. Every 1 to 5 seconds it picks a new target speed from
 * -500 to 2999 degrees per second and eases toward it.
 */
using System;
using UnityEngine;

[Serializable]
public class elisa : MonoBehaviour
{
	public float rot = 20f;
	public float CurrentRotation = 20f;
	public float LastChangeTime;
	public float ChangeInterval = 2f;
	
	void Start() => LastChangeTime = Time.time;
	
	void Update()
	{
		if (!(LastChangeTime + ChangeInterval >= Time.time))
		{
			LastChangeTime = Time.time;
			ChangeInterval = UnityEngine.Random.Range(1f, 5f);
			rot = UnityEngine.Random.Range(-500, 3000);
		}
		
		CurrentRotation = Mathf.Lerp(CurrentRotation, rot, 2 * Time.deltaTime);
		transform.Rotate(0, 0, CurrentRotation * Time.deltaTime);
	}
}
