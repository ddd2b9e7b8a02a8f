using UnityEngine;
[System.Serializable]
public class NewBehaviourScript105 : MonoBehaviour {
	public float rot=15;
	// Use this for initialization
    public virtual void  Start (){
	
	}
	
	// Update is called once per frame
    public virtual void  Update ()
	{

		// Spins rot degrees per second around y; a negative rot reverses it.
		transform.Rotate(0, rot*Time.deltaTime, 0);	
	}
}
