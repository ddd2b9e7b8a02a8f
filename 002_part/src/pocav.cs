/*
 * Start activates one entry of avioni: with avprv 1 it parses characters 2–3 of brparse, so "12"
 * gives PlaneNumber 3 and avioni[2].
 */
using UnityEngine;

[System.Serializable]
public class pocav : MonoBehaviour {
	
	public GameObject[] avioni;
	public int PlaneNumber = 1;
	
	public void Start () {
	int avp=PlayerPrefs.GetInt("avprv");
	string brp=PlayerPrefs.GetString("brparse");
	PlaneNumber=int.Parse(brp.Substring(2*avp,2))-9;
	avioni[PlaneNumber-1].active=true;
	
	
	}

	public void Update () {

	}
}
