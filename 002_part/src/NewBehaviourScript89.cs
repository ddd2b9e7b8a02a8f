/*
 * Receives the part indices sent by NewBehaviourScript88.avio and saves them under the keys
 * NewBehaviourScript87 reads. Start names the owner's own copy "robot". On that object a receiver
 * skips the save but still records the index in its field. repk records no field.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript89 : MonoBehaviour {

	public int ReceivedRightWing;
	public int ReceivedLeftWing;
	public int ReceivedKeel;
	public int ReceivedTail;
	public virtual void  Start (){
	  if( GetComponent<NetworkView>().isMine){
	name="robot";
}
}

	public virtual void  Update (){
}
	public virtual void  dek ( int partIndex  ){
	 if(name != "robot"){
	 PlayerPrefs.SetInt("dkrilon",partIndex);
}
	 ReceivedRightWing=partIndex;
}
	public virtual void  lek ( int partIndex  ){
	 if(name != "robot"){
	 PlayerPrefs.SetInt("lkrilon",partIndex);
}
	 ReceivedLeftWing=partIndex;
}
	public virtual void  klju ( int partIndex  ){
	 if(name != "robot"){
	 PlayerPrefs.SetInt("kljunn",partIndex);
}
	 ReceivedKeel=partIndex;
}
	public virtual void  repi ( int partIndex  ){
	 if(name != "robot"){
	 PlayerPrefs.SetInt("repn",partIndex);
}
	 ReceivedTail=partIndex;
}
	public virtual void  repk ( int partIndex  ){
	 if(name != "robot"){
	 PlayerPrefs.SetInt("zkrilon",partIndex);
}
}

	
}
