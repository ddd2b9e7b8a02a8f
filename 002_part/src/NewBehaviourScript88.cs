/*
 * Builds this plane from the parts saved for slot SlotNumber and sends its first five choices to
 * the other peers. Start reads nine groups from keys made of the group name plus the slot, so slot
 * 1 reads "dkrilo1". It hides every part and shows the stored index, and a missing key gives 0.
 * The buffered avio RPC then runs on every other peer, including later joiners, where the indices
 * are passed on to objects tagged "neprijatelj".
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript88 : MonoBehaviour {

	public GameObject[] RightWings;
	public GameObject[] lkrilo;
	public GameObject[] Keels;
	public GameObject[] Tails;
	public GameObject[] SideWings;
	public GameObject[] pogon;
	public GameObject[] oklop;
	public GameObject[] elisa;
	public GameObject[] propeler;

	public int SlotNumber = 1;
	public virtual void  Start (){
	  
   foreach( GameObject part in RightWings){
	part.active=false;
	int dk =PlayerPrefs.GetInt("dkrilo"+SlotNumber.ToString("f0"));
	// There is no range check: an out-of-range index throws, which leaves the later groups unset
	// and the RPC unsent.
	RightWings[dk].active=true;
}
   foreach( GameObject part in lkrilo){
	part.active=false;
	int lk =PlayerPrefs.GetInt("lkrilo"+SlotNumber.ToString("f0"));
	lkrilo[lk].active=true;
}
   foreach( GameObject part in Keels){
	part.active=false;
	int klj =PlayerPrefs.GetInt("kljun"+SlotNumber.ToString("f0"));
	Keels[klj].active=true;
}
   foreach( GameObject part in Tails){
	part.active=false;
	int repi =PlayerPrefs.GetInt("rep"+SlotNumber.ToString("f0"));
	Tails[repi].active=true;
}
   foreach( GameObject part in SideWings){
	part.active=false;
	int repk =PlayerPrefs.GetInt("zkrilo"+SlotNumber.ToString("f0"));
	SideWings[repk].active=true;
}
   foreach( GameObject part in pogon){
	part.active=false;
	int repp =PlayerPrefs.GetInt("pogon"+SlotNumber.ToString("f0"));
	pogon[repp].active=true;
}
   foreach( GameObject part in oklop){
	part.active=false;
	int repo =PlayerPrefs.GetInt("oklop"+SlotNumber.ToString("f0"));
	oklop[repo].active=true;
}
   foreach( GameObject part in elisa){
	part.active=false;
	int repe =PlayerPrefs.GetInt("elisa"+SlotNumber.ToString("f0"));
	elisa[repe].active=true;
}
   foreach( GameObject part in propeler){
	part.active=false;
	int repl =PlayerPrefs.GetInt("propeler"+SlotNumber.ToString("f0"));
	propeler[repl].active=true;
}

	// Only the RightWings, lkrilo, Keels, Tails and SideWings indices are sent; pogon, oklop,
	// elisa and propeler are not.
	GetComponent<NetworkView>().RPC("avio",RPCMode.OthersBuffered,PlayerPrefs.GetInt("dkrilo"+SlotNumber.ToString("f0")), PlayerPrefs.GetInt("lkrilo"+SlotNumber.ToString("f0")), PlayerPrefs.GetInt("kljun"+SlotNumber.ToString("f0")), PlayerPrefs.GetInt("rep"+SlotNumber.ToString("f0")), PlayerPrefs.GetInt("zkrilo"+SlotNumber.ToString("f0")));
}

	public virtual void  Update (){
}
	[RPC]
	
	public virtual void  avio ( int dk  ,   int lk  ,   int klj  ,   int rp,   int rpk  ){
	 
 foreach( GameObject dron in GameObject.FindGameObjectsWithTag ("neprijatelj")){
	// The object named "robot" is skipped; NewBehaviourScript89 gives that name to each peer's own
	// plane.
	if(dron.name=="robot"){
	continue;
	}
	dron.SendMessage("dek",dk);
	dron.SendMessage("lek",lk);
	dron.SendMessage("klju",klj);
	dron.SendMessage("repi",rp);
	dron.SendMessage("repk",rpk);

}
}

	
}
