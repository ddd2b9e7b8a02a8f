/*
 * Applies the stored oznaka texture index to local marker objects after two short delays. It then
 * sends that index and the avion value through a buffered RPC, so every peer, including later
 * joiners, repaints that player's markers.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class MarkerSkinSync : MonoBehaviour {
	public Texture[] mesta;
	
	public float StartDelay=0.1f;
public int avion;
	
	public IEnumerator Start () {
	avion=PlayerPrefs.GetInt("avion");
	yield return new WaitForSeconds (StartDelay);
	int oz=PlayerPrefs.GetInt("oznaka");
	yield return new WaitForSeconds (StartDelay);
	GameObject[] oznake = GameObject.FindGameObjectsWithTag("oznaka");
foreach (GameObject go in oznake)
    go.GetComponent<Renderer>().material.mainTexture=mesta[oz];

   GetComponent<NetworkView>().RPC("dam",RPCMode.AllBuffered,oz,avion);
	}

	public void Update () {
	}
	[RPC]
  public void dam(int oz, int ava)
	{
	 // Only ava 0 and 1 map to a tag; any other value changes nothing.
	 if(ava==0)
{GameObject[] oznake = GameObject.FindGameObjectsWithTag("oznaka");
foreach (GameObject go in oznake)
    go.GetComponent<Renderer>().material.mainTexture=mesta[oz];}
	 if(ava==1)
	{GameObject[] oznake1 = GameObject.FindGameObjectsWithTag("oznaka1");
foreach (GameObject go in oznake1)
    go.GetComponent<Renderer>().material.mainTexture=mesta[oz];}
	
	}
}
