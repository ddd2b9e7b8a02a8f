/*
 * Plays one random impact clip and shows the caption with the same index, then destroys itself
 * once the clip's length has passed. It also deletes itself when an object named "ime" exists. It
 * renames itself to objectName, and it draws the caption in black when the scene light is bright.
 */
using System.Collections;
using UnityEngine;

public class audshoot : MonoBehaviour
{
public AudioClip[] impact;

public AudioSource audioSource;
public int clipIndex; 
public string objectName = "audio";
public GUISkin skin;
public string[] text ;
public int textShown;
public int lightIsDark;
public int prored;
IEnumerator Start () {
GameObject lajt = GameObject.Find("Directional light");
if (GameObject.Find("ime")){
Destroy(this.gameObject);
}
this.name = objectName;
yield return null;
// The light counts as bright when its red, green and blue values sum to more than 1.5.
if (lajt.GetComponent<Light>().color.r+lajt.GetComponent<Light>().color.g+lajt.GetComponent<Light>().color.b > 1.5f)
lightIsDark = 1;
else
lightIsDark = 0;

yield return new WaitForSeconds(0.5f);
clipIndex = Random.Range (0, impact.Length);

// Random.Range on ints excludes the upper bound, so with eight or fewer clips roll is always under
// 8.
int roll = Random.Range(0, impact.Length); 

audioSource = GetComponent<AudioSource>();

	if (roll < 8){ 
	audioSource.PlayOneShot(impact[clipIndex], 1.0f);
	yield return new WaitForSeconds (0.1f);
	textShown = 1;
	
	}
	//Destroy after audio is done with the length

	yield return new WaitForSeconds(impact[clipIndex].length);
	Destroy(this.gameObject);

}

void Update () {

}

void OnGUI(){


GUI.skin = skin;
if (lightIsDark == 1)
GUI.color = new Color(0, 0, 0, 1);
skin.label.fontSize = Screen.height/18;
if (textShown == 1)
GUI.Label(new Rect(Screen.width/60, Screen.height/20+prored*Screen.height/10, Screen.width/2.2f, Screen.height), text[clipIndex]);

}
}
