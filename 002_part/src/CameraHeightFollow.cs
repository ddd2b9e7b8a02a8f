using System;

[Serializable]
public class CameraHeightFollow : UnityEngine.MonoBehaviour
{
    public float damping;
    
    public Joystick rotateJoystick;
    
    public UnityEngine.Transform cameraTransform;
    
    public UnityEngine.Vector2 rotationSpeed;
    
    public float gore;
    
    private float c;
    
    public CameraHeightFollow()
    {
        this.damping = 6f;
        this.rotationSpeed = new UnityEngine.Vector2(50, 25);
        this.gore = 1.5f;
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void Update()
    {
        UnityEngine.Vector2 vector;
        vector = this.rotateJoystick.position;
        vector.x = (vector.x * this.rotationSpeed.x);
        vector.y = (vector.y * this.rotationSpeed.y);
        vector = (vector * UnityEngine.Time.deltaTime);
        this.c = UnityEngine.Mathf.Lerp(this.c, (this.gore * vector.y), (this.damping * UnityEngine.Time.deltaTime));
        this.cameraTransform.Translate(0, this.c, 0);
    }
}
