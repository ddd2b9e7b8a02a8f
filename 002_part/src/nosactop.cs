using UnityEngine;
using System.Collections;

/// <summary>
/// Activates up to two carrier guns from the owner's stored upgrade count for "top" + broj. The
/// buffered RPC makes the other peers, and clients that join later, get the same guns.
/// </summary>
public class nosactop : MonoBehaviour {
public int broj=100;
public GameObject[] topovi;
public string Label = "amerika";
public GameObject audiovoice;
public int Busy;
public int dalj = 300;

	 void  Start (){
	if(!GetComponent<NetworkView>().isMine) return;
	  var gunLevel=PlayerPrefs.GetInt("top"+broj.ToString("f0"));
	    if(gunLevel>0)topovi[0].active=true;
	    if(gunLevel>1)topovi[1].active=true;
	  GetComponent<NetworkView>().RPC("NPDamage",RPCMode.AllBuffered,gunLevel);
	}

	void  Update () {
	}

	 IEnumerator  WaitRandomDelay(){
	var delay=Random.Range(4,8);
	  yield return new WaitForSeconds (delay);
	        Busy=0;
	}

	[RPC]
	 void  NPDamage (int gunLevel) {
	    if(gunLevel>0)topovi[0].active=true;
	    if(gunLevel>1)topovi[1].active=true;
	}
}
