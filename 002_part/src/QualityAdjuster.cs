/*
 * Sets quality from the CPU core count at startup: one core gets level 0 and no fog, two get level
 * 1, three or more get level 2.
 */
using UnityEngine;

[System.Serializable]
public class QualityAdjuster : MonoBehaviour {
public string[] names;

public virtual void  Start (){
 names= QualitySettings.names;
   if (SystemInfo.processorCount < 2)
    RenderSettings.fog = false;
    // Each pass sets the same level.
    for (int i=0; i<names.Length; i++) {
       if(SystemInfo.processorCount < 2)
       QualitySettings.SetQualityLevel(0, true);
    if(SystemInfo.processorCount > 1 && SystemInfo.processorCount < 3)
       QualitySettings.SetQualityLevel(1, true);
    if(SystemInfo.processorCount >= 3)
       QualitySettings.SetQualityLevel(2, true);
    }
}


	public virtual void  Update (){
	}
}
