/*
 * Rotates this object in world space from rotateJoystick. Horizontal input turns it around Y and
 * vertical input around X, each scaled by rotationSpeed in degrees per second.
 */
using System;
using UnityEngine;
[Serializable]
public class NewBehaviourScript84 : MonoBehaviour
{
    public Joystick rotateJoystick;
    public Vector2 rotationSpeed;
    public float damping;
    public float rotx;
    private float rsx;
    private float rsy;

    public NewBehaviourScript84 ()
    {
        this.rotationSpeed = new Vector2(50, 25);
        this.damping = 3f;
        this.rsx = 100f;
        this.rsy = 40f;
    }

    public virtual void Start ()
    {
        this.rsx = this.rotationSpeed.x;
        this.rsy = this.rotationSpeed.y;
    }
    public virtual void Update ()
    {
        var delta = this.rotateJoystick.position;
        delta.x = delta.x * this.rotationSpeed.x;
        delta.y = delta.y * this.rotationSpeed.y;
        // For example, full right input at 60 fps turns the object 50/60 of a degree, about 0.83
        // degrees, per frame.
        delta *= Time.deltaTime;
        this.transform.Rotate(delta.y, -delta.x, 0, Space.World);
    }
}
