using UnityEngine;

[System.Serializable]
public class lookat : MonoBehaviour {
	/// <summary>
	/// Update aims this object's forward axis at targ every frame.
	/// </summary>
	public Transform targ;
	// Use this for initialization
	public void  Start (){
	
	}
	
	// Update is called once per frame
	public void  Update (){
	transform.LookAt (targ);
	}
}
