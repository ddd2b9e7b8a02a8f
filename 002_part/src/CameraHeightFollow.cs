/*
 * Moves the camera up or down along its own Y axis from the joystick's vertical input, easing the
 * step size frame by frame.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraHeightFollow : MonoBehaviour
{
    public float damping;
    
    public Joystick rotateJoystick;
    
    public Transform cameraTransform;
    
    public Vector2 rotationSpeed;
    
    public float gore;
    
    private float heightStep;
    
    public CameraHeightFollow()
    {
        this.damping = 6f;
        this.rotationSpeed = new Vector2(50, 25);
        this.gore = 1.5f;
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        Vector2 stick = this.rotateJoystick.position;
        stick.x = stick.x * this.rotationSpeed.x;
        stick.y = stick.y * this.rotationSpeed.y;
        stick = stick * Time.deltaTime;
        // heightStep moves a fraction of damping times deltaTime toward gore times the scaled
        // stick Y, so the motion ramps up and settles instead of jumping.
        this.heightStep = Mathf.Lerp(this.heightStep, this.gore * stick.y, this.damping * Time.deltaTime);
        this.cameraTransform.Translate(0, this.heightStep, 0);
    }
}
