/*
 * Each frame turns the rotate joystick's vertical offset into a damped value and raises the
 * camera's AudioSource pitch with its size.
 */
using System;
using UnityEngine;

[Serializable]
public class JoystickCameraController : MonoBehaviour
{

public void Start () 
{
	
}
public float damping = 6.0f;


public Joystick rotateJoystick;

public Transform cameraTransform;

public float napred = 9;

public Vector2 rotationSpeed = new Vector2(50, 25);



private float lastMove = 0.0f;
public void Update () 
{ 
 	
    if (rotateJoystick){ 
         
        Vector2 move = rotateJoystick.position; 
        move.x *= rotationSpeed.x; 
        move.y *= rotationSpeed.y;  
        move *= Time.deltaTime; 
         
        // Factor damping*deltaTime eases lastMove toward napred*move.y; at 60 fps it is 0.1,
        // closing a tenth of the gap per frame.
        lastMove = Mathf.Lerp(lastMove, napred * move.y, damping*Time.deltaTime);

        // Pitch is 1 at rest and grows by |lastMove|/5, so lastMove 0.5 gives 1.1; cameraTransform
        // needs an AudioSource.
        cameraTransform.GetComponent<AudioSource>().pitch=1 + Mathf.Abs(lastMove/5);
    } 
          
} 
}
