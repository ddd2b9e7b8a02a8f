/*
 * Moves the object along its local forward axis at MoveSpeed units per second.
 */
using UnityEngine;
[System.Serializable]
public class kretanje : MonoBehaviour
{
	public float MoveSpeed=3.3f;
	
	public void Start()
	{
		
	}
	
	public void Update ()
	{
		transform.Translate(0,0,MoveSpeed*Time.deltaTime);
	}
}
