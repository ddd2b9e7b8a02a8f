/*
 * Shows a countdown label and destroys its object 7.5 seconds after Start, while the label counts
 * down toward an expiry set 8 seconds ahead.
 */
using System;
using UnityEngine;
[Serializable]
public class NewBehaviourScript74 : MonoBehaviour
{
    public float ExpiryTime;
    public float DisplayDelay;
    public float Lifetime;
    public int puta;
    public GUISkin skin;
    public string CountdownText;

    public NewBehaviourScript74 ()
    {
        this.DisplayDelay = 7.5f;
        this.Lifetime = 8f;
        this.puta = 1;
    }

    public virtual System.Collections.IEnumerator Start ()
    {
        this.ExpiryTime = Time.time + this.Lifetime;
        yield return new WaitForSeconds(this.DisplayDelay);
        Destroy(this.gameObject);
    }
    public virtual void Update ()
    {
        // ExpiryTime stays 0 until Start runs, so no text is built before then.
        if (!(this.ExpiryTime <= 0))
        {
            var remaining = (this.ExpiryTime - Time.time) * this.puta;
            // The seconds left are rounded with no decimals and prefixed with a zero; for example,
            // 7.6 seconds left shows "08".
            this.CountdownText = "0" + remaining.ToString("f0");
        }
    }
    public virtual void OnGUI ()
    {
        GUI.skin = this.skin;
        this.skin.label.fontSize = Screen.height / 14;
        GUI.Label(new Rect(Screen.width / 15, Screen.height / 2.2f, Screen.width, Screen.height), this.CountdownText);
    }
}
