/*
 * While getUserInput is true, scales each object with the avion tag except ExcludedObject to its
 * distance raised to ScalePower, never below 1.
 */
using UnityEngine;

[System.Serializable]
public class povecanje2 : MonoBehaviour {
	
	
	public float ScaleDivisor=500.0f;
	public int and=1400;
	
	public float ScalePower=0.525f;
	public string avion;
	
	public GameObject ExcludedObject;
	
	public bool getUserInput = true;
	public void SetEnableUserInput(bool enableInput){
	getUserInput = enableInput;}
	public void Start () {
if(PlayerPrefs.GetInt("vreal")==1)
	ScalePower-=0.065f;
	
	}

	public void Update () {
	if(getUserInput==true)
	{
	GameObject[] planes = GameObject.FindGameObjectsWithTag(avion);

		foreach (GameObject go in planes)
		
		{
		float d=(transform.position-go.transform.position).magnitude;
		// ScaleDivisor holds the scale itself here: 10000 units gives about 126 at 0.525, or about
		// 69 at 0.46 when vreal is set.
		ScaleDivisor=Mathf.Pow(d,ScalePower);
		float scale= ScaleDivisor;
		if(scale<1)
		scale=1;
		if(go!=ExcludedObject)
		go.transform.localScale=new Vector3(scale,scale,scale);
		}
	
	}
	}
}
