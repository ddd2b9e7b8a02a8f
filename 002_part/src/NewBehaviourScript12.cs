using UnityEngine;
[System.Serializable]
public class NewBehaviourScript12 : MonoBehaviour {
	
	
	// Use this for initialization
    public virtual void  Start ()
	{		
		Screen.lockCursor = false;
	}
	
	// Update is called once per frame
    public virtual void  Update ()
	{
		// Moving 100 units a second while pitching 20 degrees a second loops on a radius of about
		// 100/0.349 ≈ 286 units.
		transform.Translate(0, 0,100 * Time.deltaTime);
		transform.Rotate(20*Time.deltaTime, 0, 0);

	}
}
