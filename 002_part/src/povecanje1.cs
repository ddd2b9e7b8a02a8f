/*
 * While getUserInput is true, scales all objects with the avion tag to distance/ScaleDivisor,
 * clamped to 1–6. On Android screens narrower than 840 px the divisor becomes and, so 2800 units
 * gives 2.
 */
using UnityEngine;

[System.Serializable]
public class povecanje1 : MonoBehaviour {
	
	
	public float ScaleDivisor=500.0f;
	public int and=1400;
	public string avion;
	public bool getUserInput = true;
	public void SetEnableUserInput(bool enableInput){
	getUserInput = enableInput;}
	public void Start () {
	if(Application.platform == RuntimePlatform.Android&&Screen.width<840)
	ScaleDivisor=and;
	
	
	}

	public void Update () {
	if(getUserInput==true)
	{
	GameObject[] planes = GameObject.FindGameObjectsWithTag(avion);

		foreach (GameObject go in planes)
		
		{
		float d=(transform.position-go.transform.position).magnitude;
		float scale= d/ScaleDivisor;
		if(scale<1)
		scale=1;
		if(scale>6)
		scale=6;
		
		go.transform.localScale=new Vector3(scale,scale,scale);
		}
	
	}
	}
}
