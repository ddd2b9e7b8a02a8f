/*
 * Names the object from a stored index and shows one plane model, with "botko" clamped to 0–10. It
 * then flies forward at that model's speed.
 */
using UnityEngine;

public class botom : MonoBehaviour {
public string[] imena;
public float[] Speeds;
public GameObject[] avioni;
public int bobo;

	 void  Start (){
	var nameIndex=PlayerPrefs.GetInt("imenica");
	bobo=PlayerPrefs.GetInt("botko");
	if(bobo<0)bobo=0;
	if(bobo>10)bobo=10;
	name=imena[nameIndex];
	avioni[bobo].active=true;
	}

	   void  Update () {
   transform.Translate(0, 0, Speeds[bobo] * Time.deltaTime);
}
}
