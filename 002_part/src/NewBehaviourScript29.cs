using System;

[Serializable]
public class NewBehaviourScript29 : UnityEngine.MonoBehaviour
{
	public int verticalSpeed = -20;
	public int swingPhase = 0;
	public float brzina = 0;
	
	public NewBehaviourScript29()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		// Moves along local Y by verticalSpeed units per second; the default -20 moves downward.
		this.transform.Translate( (float)(0), (float)(verticalSpeed)*UnityEngine.Time.deltaTime, (float)(0) );
		if ( swingPhase == 0 )
		{
			// LerpAngle takes the shorter way round, so the swing toward 30 degrees does not wrap
			// through 0 wrongly.
			float f = UnityEngine.Mathf.LerpAngle( this.transform.rotation.eulerAngles.x, (float)(30), (float)(brzina)*UnityEngine.Time.deltaTime );
			UnityEngine.Quaternion rotation = this.transform.rotation;
			UnityEngine.Vector3 angles = rotation.eulerAngles;
			angles.x = f;
			rotation.eulerAngles = angles;
			this.transform.rotation = rotation;
			// Flips to the return swing only once x is strictly between 19 and 21 degrees, i.e.
			// within one degree of 20.
			if ( !((this.transform.rotation.eulerAngles.x <= 19)) )
				if ( !((this.transform.rotation.eulerAngles.x >= 21)) )
					swingPhase = 1;
		}
		else
		{
			// The second swing heads toward 330 degrees, the same as -30.
			float f = UnityEngine.Mathf.LerpAngle( this.transform.rotation.eulerAngles.x, (float)(330), (float)(brzina)*UnityEngine.Time.deltaTime );
			UnityEngine.Quaternion rotation = this.transform.rotation;
			UnityEngine.Vector3 angles = rotation.eulerAngles;
			angles.x = f;
			rotation.eulerAngles = angles;
			this.transform.rotation = rotation;
			// Flips back once x is strictly between 339 and 341 degrees; with brzina at 0 neither
			// flip ever happens.
			if ( !((this.transform.rotation.eulerAngles.x >= 341)) )
				if ( !((this.transform.rotation.eulerAngles.x <= 339)) )
					swingPhase = 0;
		}
	}
}
