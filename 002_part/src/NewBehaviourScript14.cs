using UnityEngine;
[System.Serializable]
public class NewBehaviourScript14 : MonoBehaviour {
	
	
	public float targetAngle=360;
	
	public float currentSpeed=30;
	
	// Use this for initialization
    public virtual void  Start (){
	
	}
	
	// Update is called once per frame
    public virtual void  Update (){		
		// Speed eases toward targetAngle; within 10 of it, a random integer in -120..119 restarts
		// the ease.
		currentSpeed = Mathf.Lerp(currentSpeed, targetAngle, Time.deltaTime);
		transform.Rotate(0,0, currentSpeed*Time.deltaTime);
		
		if (currentSpeed > targetAngle -10)
		currentSpeed=Random.Range(-120,120);
	}
}
