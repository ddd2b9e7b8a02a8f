/*
 * Keeps the screen awake, and deactivates its own GameObject when the vreal preference is 1.
 */
using System;
using UnityEngine;
[Serializable]
public class VrSessionSetup : MonoBehaviour
{
    public virtual void Start()
    {
        Screen.sleepTimeout = -1;
        if (PlayerPrefs.GetInt("vreal") == 1)
        {
            gameObject.active = false;
        }
    }
    public virtual void Update()
    {
    }
}
