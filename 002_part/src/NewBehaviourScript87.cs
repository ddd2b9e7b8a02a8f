/*
 * Shows one part in each group on this plane, using the indices that NewBehaviourScript89 saves
 * under these keys. Each group hides its parts and then shows the stored one. A missing key gives
 * 0, and an index outside the array leaves the whole group hidden.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript87 : MonoBehaviour {

	public GameObject[] RightWings;
	public GameObject[] lkrilo;
	public GameObject[] Keels;
	public GameObject[] Tails;
	public GameObject[] SideWings;

	public int RightWingIndex ;
	public int LeftWingIndex ;
	public int KeelIndex ;
	public int repi ;
	public int repk;
	public virtual void  Start (){
	  
   foreach( GameObject part in RightWings){
	part.active=false;
	int dk =PlayerPrefs.GetInt("dkrilon");
	if(dk >= 0 && dk < RightWings.Length){
	RightWings[dk].active=true;
	}
}
   foreach( GameObject part in lkrilo){
	part.active=false;
	int lk =PlayerPrefs.GetInt("lkrilon");
	if(lk >= 0 && lk < lkrilo.Length){
	lkrilo[lk].active=true;
	}
}
   foreach( GameObject part in Keels){
	part.active=false;
	int klj =PlayerPrefs.GetInt("kljunn");
	if(klj >= 0 && klj < Keels.Length){
	Keels[klj].active=true;
	}
}
   foreach( GameObject part in Tails){
	part.active=false;
	// This local hides the repi field, so the field is not written here.
	int repi =PlayerPrefs.GetInt("repn");
	if(repi >= 0 && repi < Tails.Length){
	Tails[repi].active=true;
	}
}
   foreach( GameObject part in SideWings){
	part.active=false;
	int repk =PlayerPrefs.GetInt("zkrilon");
	if(repk >= 0 && repk < SideWings.Length){
	SideWings[repk].active=true;
	}
}
}

	public virtual void  Update (){
}

	
}
