using System;

[Serializable]
public class CameraZoom : UnityEngine.MonoBehaviour
{
    public float damping;
    
    public Joystick rotateJoystick;
    
    public UnityEngine.Transform cameraTransform;
    
    public float napred;
    
    public UnityEngine.Vector2 rotationSpeed;
    
    private float c;
    
    private float i;
    
    public UnityEngine.Transform plamen;
    
    public CameraZoom()
    {
        this.damping = 6f;
        this.napred = 9f;
        this.rotationSpeed = new UnityEngine.Vector2(50, 25);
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
        this.c = UnityEngine.Mathf.Lerp(this.c, (this.napred * vector.y), (this.damping * UnityEngine.Time.deltaTime));
        if ((this.c > 0))
        {
            this.cameraTransform.Translate(0, 0, this.c);
        }
        if ((this.c < 0))
        {
            this.cameraTransform.Translate(0, 0, (this.c * 0.1f));
        }
        this.i = this.c;
        this.plamen.localScale = UnityEngine.Vector3.Scale(new UnityEngine.Vector3(1, 1, 1), new UnityEngine.Vector3(((0.2f * this.i) + 3), ((0.2f * this.i) + 3), ((0.9f * this.i) + 3)));
    }
}
