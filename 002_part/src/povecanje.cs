/*
 * On the owning instance only, scales every other object with the avion tag to
 * distance/ScaleDivisor, never below 1; 1500 units at 500 gives 3.
 */
using UnityEngine;

[System.Serializable]
public class povecanje : MonoBehaviour {
	
	
	public float ScaleDivisor=500.0f;
	public string avion;
	public bool getUserInput = true;
	public void SetEnableUserInput(bool enableInput){
	getUserInput = enableInput;}
	public void Start () {
	
	}

	public void Update () {
	GameObject[] planes = GameObject.FindGameObjectsWithTag(avion);
	if(GetComponent<NetworkView>().isMine)
{
		foreach (GameObject go in planes)
		if(go!=gameObject)
		
		{
		float d=(transform.position-go.transform.position).magnitude;
		float scale= d/ScaleDivisor;
		if(scale<1)
		scale=1;
		go.transform.localScale=new Vector3(scale,scale,scale);
		}
	
	}
	}
}
