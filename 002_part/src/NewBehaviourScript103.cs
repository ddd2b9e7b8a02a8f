using UnityEngine;
	[System.Serializable]
public class NewBehaviourScript103 : MonoBehaviour {
	
	
	// Use this for initialization
    public virtual void  Start (){
	
	}
	
	// Update is called once per frame
    public virtual void  Update ()
	{
		// One full turn per second around y, whatever the frame rate.
		transform.Rotate(0, 360*Time.deltaTime, 0);		
	
	}
}
