/*
 * While the PlayerPrefs value camdole equals 1, moves this object down and pitches it by TiltAngle
 * degrees every frame, with no end point.
 */
using System;
using UnityEngine;
[Serializable]
public class NewBehaviourScript76 : MonoBehaviour
{
    public int TiltAngle;

    public NewBehaviourScript76 ()
    {
        this.TiltAngle = -40;
    }

    public virtual void Start ()
    {
    }
    public virtual void Update ()
    {
        if (PlayerPrefs.GetInt("camdole") == 1)
        {
            // Lerping toward y - 20 with t = 29 * deltaTime moves a fixed fraction each frame,
            // about 9.7 units at 60 fps; Lerp clamps t at 1 below 29 fps.
            var newY = Mathf.Lerp(this.transform.position.y, this.transform.position.y - 20, 29 * Time.deltaTime);
            var position = this.transform.position;
            position.y = newY;
            this.transform.position = position;
            var newPitch = Mathf.Lerp(this.transform.localEulerAngles.x, this.transform.localEulerAngles.x + this.TiltAngle, 29 * Time.deltaTime);
            var angles = this.transform.localEulerAngles;
            angles.x = newPitch;
            this.transform.localEulerAngles = angles;
        }
    }
}
