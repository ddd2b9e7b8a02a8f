using UnityEngine;
[System.Serializable]
public class NewBehaviourScript16 : MonoBehaviour {
	
	
	// Use this for initialization
    public virtual void  Start (){
	
	}
	
	// Update is called once per frame
    public virtual void  Update ()
	{
		// A fresh random z spin rate each frame, up to 1119 degrees a second either way.
		int br=Random.Range(-1120,1120);
		transform.Rotate(0,0, br*Time.deltaTime);
	
	}
}
