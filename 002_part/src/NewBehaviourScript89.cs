using UnityEngine;

[System.Serializable]
public class NewBehaviourScript89 : MonoBehaviour {

	public int ReceivedRightWing;
	public int ReceivedLeftWing;
	public int ReceivedKeel;
	public int ReceivedTail;
	/// <summary>
	/// Renaming the owned copy keeps avio from reaching it and stops it overwriting this player's
	/// saved parts.
	/// </summary>
	public virtual void  Start (){
	  if( GetComponent<NetworkView>().isMine){
	name="robot";
}
}

	public virtual void  Update (){
}
	public virtual void  dek ( int ar  ){
	 // Only remote copies save, under the keys NewBehaviourScript87 reads. Every copy keeps the
	 // value.
	 if(name != "robot"){
	 PlayerPrefs.SetInt("dkrilon",ar);
}
	 ReceivedRightWing=ar;
}
	public virtual void  lek ( int ar  ){
	 if(name != "robot"){
	 PlayerPrefs.SetInt("lkrilon",ar);
}
	 ReceivedLeftWing=ar;
}
	public virtual void  klju ( int ar  ){
	 if(name != "robot"){
	 PlayerPrefs.SetInt("kljunn",ar);
}
	 ReceivedKeel=ar;
}
	public virtual void  repi ( int ar  ){
	 if(name != "robot"){
	 PlayerPrefs.SetInt("repn",ar);
}
	 ReceivedTail=ar;
}
	/// <summary>
	/// Unlike the others, no field is updated.
	/// </summary>
	public virtual void  repk ( int ar  ){
	 if(name != "robot"){
	 PlayerPrefs.SetInt("zkrilon",ar);
}
}

	
}
