/*
 * Pushes the camera along its forward axis from the joystick's vertical input, easing the step
 * each frame, and scales the plamen object to match the current step.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraZoom : MonoBehaviour
{
    public float damping;
    
    public Joystick rotateJoystick;
    
    public Transform cameraTransform;
    
    public float napred;
    
    public Vector2 rotationSpeed;
    
    private float forwardStep;
    
    private float flameStep;
    
    public Transform plamen;
    
    public CameraZoom()
    {
        this.damping = 6f;
        this.napred = 9f;
        this.rotationSpeed = new Vector2(50, 25);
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
        this.forwardStep = Mathf.Lerp(this.forwardStep, this.napred * stick.y, this.damping * Time.deltaTime);
        if (this.forwardStep > 0)
        {
            this.cameraTransform.Translate(0, 0, this.forwardStep);
        }
        if (this.forwardStep < 0)
        {
            // Backward steps are cut to a tenth, so pulling back moves the camera far more slowly
            // than pushing forward.
            this.cameraTransform.Translate(0, 0, this.forwardStep * 0.1f);
        }
        this.flameStep = this.forwardStep;
        // The all-ones vector leaves the scale unchanged; a step of 0 gives (3, 3, 3) and a step
        // of 1 gives (3.2, 3.2, 3.9), stretching mostly along Z.
        this.plamen.localScale = Vector3.Scale(new Vector3(1, 1, 1), new Vector3(0.2f * this.flameStep + 3, 0.2f * this.flameStep + 3, 0.9f * this.flameStep + 3));
    }
}
