using UnityEngine;

[System.Serializable]
public class nosaci : MonoBehaviour {
	public float Speed=25;
	public GameObject CarrierOne;
	public GameObject CarrierTwo;
	public GameObject CarrierThree;
	public int SelectedPlane;
	public int srbiavion;
	// Use this for initialization
	public void  Start (){
	// Only the owning instance reads local prefs, then broadcasts its choice to every peer.
	if(GetComponent<NetworkView>().isMine){
	SelectedPlane=PlayerPrefs.GetInt("avion");
	// Only the matching plane activates a carrier, here and, through the RPC below, on every peer.
	if(SelectedPlane==srbiavion)	{
	if(PlayerPrefs.GetInt("nosac")==100) CarrierOne.SetActive(true);
	if(PlayerPrefs.GetInt("nosac")==101) CarrierTwo.SetActive(true);
	if(PlayerPrefs.GetInt("nosac")==102) CarrierThree.SetActive(true);
	var amount= PlayerPrefs.GetInt("nosac");
			// With AllBuffered, players who join later also receive the carrier choice. The RPC
			// runs on this sender too.
			GetComponent<NetworkView>().RPC("dam", RPCMode.AllBuffered, amount);
	}
	}
	}
	
	// Update is called once per frame
	public void  Update (){
	transform.Translate(0, 0, Speed*Time.deltaTime);
	}
	
	[RPC]
	public void dam (int amount) {
// Only the values 100, 101 and 102 select a carrier. Anything else leaves all carriers inactive.
if(amount==100) CarrierOne.SetActive(true);
		if(amount==101)CarrierTwo.SetActive(true);if(amount==102)CarrierThree.SetActive(true);
}
}
