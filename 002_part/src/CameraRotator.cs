using System;
[Serializable]
public class CameraRotator : UnityEngine.MonoBehaviour
{
    public Joystick rotateJoystick;
    
    public UnityEngine.Transform cameraTransform;
    
    public UnityEngine.Vector2 rotationSpeed;
    
    public CameraRotator()
    {
        this.rotationSpeed = new UnityEngine.Vector2(50, 25);
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        float x;
        UnityEngine.Vector2 vector;
        x = (UnityEngine.Input.acceleration.y + 0.7f);
        vector = this.rotateJoystick.position;
        vector.x = (vector.x * this.rotationSpeed.x);
        vector.y = (vector.y * this.rotationSpeed.y);
        vector = (vector * UnityEngine.Time.deltaTime);
        if (((x < -0.2f) || (x > 0.2f)))
        {
            vector.x = 0;
            vector.y = 0;
        }
        this.cameraTransform.Rotate(0, vector.x, 0);
        this.cameraTransform.Rotate(-vector.y, 0, 0);
    }
}
