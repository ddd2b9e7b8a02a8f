using UnityEngine;

[System.Serializable]
public class NewBehaviourScript96 : MonoBehaviour {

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
	/// <summary>
	/// Reads the keys of plane "avbroj", as NewBehaviourScript73 writes them. A missing key gives index 0. With no range check, an out-of-range
	/// index throws and later groups stay unset.
	/// </summary>
	public virtual void  Start (){
	   string n = PlayerPrefs.GetInt("avbroj").ToString("f0");
   // The saved part is re-shown after each hide, so only that index ends up active.
   foreach( GameObject part in RightWings){
	part.active=false;
	int dk =PlayerPrefs.GetInt("dkrilo"+n);
	RightWings[dk].active=true;
}
   foreach( GameObject part in lkrilo){
	part.active=false;
	int lk =PlayerPrefs.GetInt("lkrilo"+n);
	lkrilo[lk].active=true;
}
   foreach( GameObject part in Keels){
	part.active=false;
	int klj =PlayerPrefs.GetInt("kljun"+n);
	Keels[klj].active=true;
}
   foreach( GameObject part in Tails){
	part.active=false;
	int repi =PlayerPrefs.GetInt("rep"+n);
	Tails[repi].active=true;
}
   foreach( GameObject part in SideWings){
	part.active=false;
	int repk =PlayerPrefs.GetInt("zkrilo"+n);
	SideWings[repk].active=true;
}
}

	public virtual void  Update (){
}

	
}
