using System;
[Serializable]
public class AccelerometerDisplay : UnityEngine.MonoBehaviour
{
    public float tiltZ;
    
    public float referenceZ;
    
    public float referenceY;
    
    public float lastY;
    
    public float startZ;
    
    public int state;
    
    public float accelY;
    
    public float scaledY;
    
    public float accelX;
    
    public float startX;
    
    public UnityEngine.GUISkin skin;
    
    public int gyroState;
    
    public int scale;
    
    public float giry;
    
    public AccelerometerDisplay()
    {
        this.referenceY = -1f;
        this.lastY = -1f;
        this.scale = 30;
    }
    
    public virtual void Start()
    {
        // Update compares and mixes these two with raw readings, so they are kept raw too.
        this.referenceZ = UnityEngine.Input.acceleration.z;
        this.startZ = UnityEngine.Mathf.RoundToInt(UnityEngine.Input.acceleration.z * this.scale);
        this.referenceY = UnityEngine.Mathf.RoundToInt(UnityEngine.Input.acceleration.y * this.scale);
        this.lastY = UnityEngine.Input.acceleration.y;
        this.startX = UnityEngine.Mathf.RoundToInt(UnityEngine.Input.acceleration.x * this.scale);
        if (UnityEngine.SystemInfo.supportsGyroscope)
        {
            this.gyroState = 5;
            UnityEngine.Input.gyro.enabled = true;
        }
    }
    
    public virtual void Update()
    {
        if ((this.gyroState == 5))
        {
            this.giry = (this.tiltZ = UnityEngine.Input.acceleration.z);
        }
        this.accelY = UnityEngine.Input.acceleration.y;
        this.scaledY = UnityEngine.Mathf.RoundToInt(UnityEngine.Input.acceleration.y * this.scale);
        this.accelX = UnityEngine.Input.acceleration.x;
        if (!(((UnityEngine.Mathf.Abs(this.accelY) + UnityEngine.Mathf.Abs(this.accelX)) <= 0.985f)))
        {
            this.lastY = this.accelY;
            this.referenceZ = this.tiltZ;
        }
        if ((this.referenceZ < this.tiltZ))
        {
            this.accelY = (((2 * this.lastY)) - UnityEngine.Input.acceleration.y);
            this.state = 2;
        }
        else
        {
            this.state = 1;
        }
    }
    
    public virtual void OnGUI()
    {
        UnityEngine.GUI.skin = this.skin;
        this.skin.label.fontSize = (UnityEngine.Screen.height / 12);
        UnityEngine.GUI.Label(new UnityEngine.Rect(((float)(10)), ((float)((UnityEngine.Screen.height / 8))), ((float)(3000)), ((float)(200))), ("X  " + this.accelX.ToString("f3")));
        UnityEngine.GUI.Label(new UnityEngine.Rect(((float)(10)), ((float)(((2 * UnityEngine.Screen.height) / 8))), ((float)(3000)), ((float)(200))), ("Y " + this.scaledY.ToString("f3")));
        UnityEngine.GUI.Label(new UnityEngine.Rect(((float)(10)), ((float)(((3 * UnityEngine.Screen.height) / 8))), ((float)(3000)), ((float)(200))), ("Z " + this.tiltZ.ToString("f3")));
        UnityEngine.GUI.Label(new UnityEngine.Rect(((float)(10)), ((float)(((4 * UnityEngine.Screen.height) / 8))), ((float)(3000)), ((float)(200))), ("gr " + this.state.ToString("f0")));
        UnityEngine.GUI.Label(new UnityEngine.Rect(((float)(10)), ((float)(((5 * UnityEngine.Screen.height) / 8))), ((float)(3000)), ((float)(200))), ("Yyy " + this.accelY.ToString("f3")));
        UnityEngine.GUI.Label(new UnityEngine.Rect(((float)(10)), ((float)(((6 * UnityEngine.Screen.height) / 8))), ((float)(3000)), ((float)(200))), ("gir " + this.gyroState.ToString("f0")));
        if ((this.gyroState == 5))
        {
            UnityEngine.GUI.Label(new UnityEngine.Rect(((float)(250)), ((float)((UnityEngine.Screen.height / 8))), ((float)(3000)), ((float)(200))), ("Xg  " + UnityEngine.Input.gyro.attitude.x.ToString("f3")));
            UnityEngine.GUI.Label(new UnityEngine.Rect(((float)(250)), ((float)(((2 * UnityEngine.Screen.height) / 8))), ((float)(3000)), ((float)(200))), ("Yg  " + UnityEngine.Input.gyro.attitude.y.ToString("f3")));
            UnityEngine.GUI.Label(new UnityEngine.Rect(((float)(250)), ((float)(((3 * UnityEngine.Screen.height) / 8))), ((float)(3000)), ((float)(200))), ("Zg  " + UnityEngine.Input.gyro.attitude.z.ToString("f3")));
            UnityEngine.GUI.Label(new UnityEngine.Rect(((float)(500)), ((float)((UnityEngine.Screen.height / 8))), ((float)(3000)), ((float)(200))), ("Xgi  " + UnityEngine.Input.gyro.rotationRateUnbiased.x.ToString("f3")));
            UnityEngine.GUI.Label(new UnityEngine.Rect(((float)(500)), ((float)(((2 * UnityEngine.Screen.height) / 8))), ((float)(3000)), ((float)(200))), ("Ygi  " + UnityEngine.Input.gyro.rotationRateUnbiased.y.ToString("f3")));
            UnityEngine.GUI.Label(new UnityEngine.Rect(((float)(500)), ((float)(((3 * UnityEngine.Screen.height) / 8))), ((float)(3000)), ((float)(200))), ("Zgi  " + UnityEngine.Input.gyro.rotationRateUnbiased.z.ToString("f3")));
        }
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(((float)(0)), ((float)(0)), ((float)(200)), ((float)(100))), "+dod10"))
        {
            this.scale += 10;
        }
    }
}
