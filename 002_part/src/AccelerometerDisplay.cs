/*
 * Reads the device accelerometer each frame, derives a rounded scaled Y value, a tilt state and a
 * mirrored Y reading, and prints them as on-screen labels, with gyroscope attitude and rotation
 * rate when available. Start captures the first readings and turns the gyroscope on when the
 * device has one, marking that with gyroState 5. Update reads tiltZ only in that case, so on
 * devices without a gyroscope tiltZ stays 0. OnGUI also has a button that raises the scale used
 * for the rounded Y value.
 */
using System;
using UnityEngine;
[Serializable]
public class AccelerometerDisplay : MonoBehaviour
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
    
    public GUISkin skin;
    
    public int gyroState;
    
    public int scale;
    
    public float giry;
    
    public AccelerometerDisplay()
    {
        // Both start at -1 so they hold a defined value before Start overwrites them with real
        // readings.
        this.referenceY = -1f;
        this.lastY = -1f;
        this.scale = 30;
    }
    
    public virtual void Start()
    {
        // Update compares and mixes these two with raw readings, so they are kept raw too.
        this.referenceZ = Input.acceleration.z;
        this.startZ = Mathf.RoundToInt(Input.acceleration.z * this.scale);
        this.referenceY = Mathf.RoundToInt(Input.acceleration.y * this.scale);
        this.lastY = Input.acceleration.y;
        this.startX = Mathf.RoundToInt(Input.acceleration.x * this.scale);
        if (SystemInfo.supportsGyroscope)
        {
            this.gyroState = 5;
            Input.gyro.enabled = true;
        }
    }
    
    public virtual void Update()
    {
        if (this.gyroState == 5)
        {
            this.giry = this.tiltZ = Input.acceleration.z;
        }
        this.accelY = Input.acceleration.y;
        // scaledY is the Y reading times scale, rounded; with scale 30, a reading of 0.52 gives
        // 15.6, which rounds to 16.
        this.scaledY = Mathf.RoundToInt(Input.acceleration.y * this.scale);
        this.accelX = Input.acceleration.x;
        // When the X and Y magnitudes sum above 0.985, the current Y and tiltZ become the new
        // reference, so later frames are compared against the last strongly tilted reading.
        if (!(Mathf.Abs(this.accelY) + Mathf.Abs(this.accelX) <= 0.985f))
        {
            this.lastY = this.accelY;
            this.referenceZ = this.tiltZ;
        }
        if (this.referenceZ < this.tiltZ)
        {
            // Reflects the live Y reading about the stored lastY: with lastY 0.6 and a reading of
            // 0.5, accelY becomes 0.7.
            this.accelY = 2 * this.lastY - Input.acceleration.y;
            this.state = 2;
        }
        else
        {
            this.state = 1;
        }
    }
    
    public virtual void OnGUI()
    {
        GUI.skin = this.skin;
        // Text size follows screen height, and each label row sits one eighth of the height below
        // the last.
        this.skin.label.fontSize = Screen.height / 12;
        GUI.Label(new Rect(10, Screen.height / 8, 3000, 200), "X  " + this.accelX.ToString("f3"));
        GUI.Label(new Rect(10, 2 * Screen.height / 8, 3000, 200), "Y " + this.scaledY.ToString("f3"));
        GUI.Label(new Rect(10, 3 * Screen.height / 8, 3000, 200), "Z " + this.tiltZ.ToString("f3"));
        GUI.Label(new Rect(10, 4 * Screen.height / 8, 3000, 200), "gr " + this.state.ToString("f0"));
        GUI.Label(new Rect(10, 5 * Screen.height / 8, 3000, 200), "Yyy " + this.accelY.ToString("f3"));
        GUI.Label(new Rect(10, 6 * Screen.height / 8, 3000, 200), "gir " + this.gyroState.ToString("f0"));
        if (this.gyroState == 5)
        {
            GUI.Label(new Rect(250, Screen.height / 8, 3000, 200), "Xg  " + Input.gyro.attitude.x.ToString("f3"));
            GUI.Label(new Rect(250, 2 * Screen.height / 8, 3000, 200), "Yg  " + Input.gyro.attitude.y.ToString("f3"));
            GUI.Label(new Rect(250, 3 * Screen.height / 8, 3000, 200), "Zg  " + Input.gyro.attitude.z.ToString("f3"));
            GUI.Label(new Rect(500, Screen.height / 8, 3000, 200), "Xgi  " + Input.gyro.rotationRateUnbiased.x.ToString("f3"));
            GUI.Label(new Rect(500, 2 * Screen.height / 8, 3000, 200), "Ygi  " + Input.gyro.rotationRateUnbiased.y.ToString("f3"));
            GUI.Label(new Rect(500, 3 * Screen.height / 8, 3000, 200), "Zgi  " + Input.gyro.rotationRateUnbiased.z.ToString("f3"));
        }
        if (GUI.Button(new Rect(0, 0, 200, 100), "+dod10"))
        {
            this.scale += 10;
        }
    }
}
