/*
 * Turns the camera from joystick input, yaw first and then pitch, but only while the device is
 * held within a set tilt range.
 */
using System;
using UnityEngine;
[Serializable]
public class CameraRotator : MonoBehaviour
{
    public Joystick rotateJoystick;
    
    public Transform cameraTransform;
    
    public Vector2 rotationSpeed;
    
    public CameraRotator()
    {
        this.rotationSpeed = new Vector2(50, 25);
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        float tilt = Input.acceleration.y + 0.7f;
        Vector2 stick = this.rotateJoystick.position;
        stick.x = stick.x * this.rotationSpeed.x;
        stick.y = stick.y * this.rotationSpeed.y;
        stick = stick * Time.deltaTime;
        // tilt is Y acceleration plus 0.7, so input passes only while Y stays between -0.9 and
        // -0.5; outside that band both rotations are zeroed.
        if (tilt < -0.2f || tilt > 0.2f)
        {
            stick.x = 0;
            stick.y = 0;
        }
        this.cameraTransform.Rotate(0, stick.x, 0);
        this.cameraTransform.Rotate(-stick.y, 0, 0);
    }
}
