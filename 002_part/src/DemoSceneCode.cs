/*
 * Spawns one of ten effect prefabs at the origin and lets the player switch between them by
 * keyboard, showing the current choice on a text label. Z steps back and X steps forward, wrapping
 * between indices 0 and 9, and each switch spawns the new effect. C spawns the current one again.
 */
using System;
using UnityEngine;

[Serializable]
public class DemoSceneCode : MonoBehaviour
{
    public string[] EffectName = new string[] { "Explosion1", "Explosion2", "Explosion3", "Explsoion4", "Explosion5", "Explosion6", "Explosion7", "Explosion8", "Explosion9", "Explosion10" };
    public Transform[] Effect = new Transform[53];
    public GUIText Text1;
    public int i;

    public virtual void Start()
    {
        Instantiate(Effect[i], Vector3.zero, Quaternion.identity);
    }

    public virtual void Update()
    {
        // The label is one-based, so i = 0 shows "1:" followed by the first name.
        Text1.text = (i + 1) + ":" + EffectName[i];
        if (Input.GetKeyDown(KeyCode.Z)) {
            if (i <= 0) {
                // Stepping back from the first entry wraps to index 9, the last of the ten.
                i = 9;
            }
            else {
                i--;
            }
            Instantiate(Effect[i], Vector3.zero, Quaternion.identity);
        }
        if (Input.GetKeyDown(KeyCode.X)) {
            if (i < 9) {
                i++;
            }
            else {
                i = 0;
            }
            Instantiate(Effect[i], Vector3.zero, Quaternion.identity);
        }
        if (Input.GetKeyDown(KeyCode.C)) {
            Instantiate(Effect[i], Vector3.zero, Quaternion.identity);
        }
    }
}
