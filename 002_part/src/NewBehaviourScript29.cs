/*
 * Moves the object along its local y axis and swings its pitch back and forth between 30 and 330
 * degrees, with swingPhase choosing which end it eases toward.
 */
using System;
using UnityEngine;

[Serializable]
public class NewBehaviourScript29 : MonoBehaviour
{
	/// <summary>
	/// Local y speed in units per second; the default of -20 moves the object down its own y axis.
	/// </summary>
	public int verticalSpeed = -20;
	public int swingPhase = 0;
	/// <summary>
	/// Interpolation rate for the pitch; at the default of 0 the pitch never moves and the phase
	/// never flips.
	/// </summary>
	public float brzina = 0;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		this.transform.Translate( 0, verticalSpeed*Time.deltaTime, 0 );
		if ( swingPhase == 0 )
		{
			// LerpAngle takes the shorter way round, so starting from 330 the pitch rises through
			// 0; with brzina 2 and a 0.02 s frame, t is 0.04.
			float pitch = Mathf.LerpAngle( this.transform.rotation.eulerAngles.x, 30, brzina*Time.deltaTime );
			Quaternion rotation = this.transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			angles.x = pitch;
			rotation.eulerAngles = angles;
			this.transform.rotation = rotation;
			// Flips to phase 1 only once the pitch lies strictly between 19 and 21, short of the
			// 30 it is easing toward.
			if ( !(this.transform.rotation.eulerAngles.x <= 19) )
				if ( !(this.transform.rotation.eulerAngles.x >= 21) )
					swingPhase = 1;
		}
		else
		{
			float pitch = Mathf.LerpAngle( this.transform.rotation.eulerAngles.x, 330, brzina*Time.deltaTime );
			Quaternion rotation = this.transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			angles.x = pitch;
			rotation.eulerAngles = angles;
			this.transform.rotation = rotation;
			// Flips back to phase 0 once the pitch lies strictly between 339 and 341.
			if ( !(this.transform.rotation.eulerAngles.x >= 341) )
				if ( !(this.transform.rotation.eulerAngles.x <= 339) )
					swingPhase = 0;
		}
	}
}
