using UnityEngine;
[System.Serializable]
public class NewBehaviourScript107 : MonoBehaviour {
	
	public Transform cam;
	// Use this for initialization
    public virtual void  Start (){
	
	
	}
	
	// Update is called once per frame
    public virtual void  Update (){
	// The MainCamera tag is looked up each frame, so a camera swap is followed.
	cam = GameObject.FindGameObjectWithTag("MainCamera").transform;
	transform.LookAt (cam);
	
	}
}
