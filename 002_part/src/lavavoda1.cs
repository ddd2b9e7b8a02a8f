using UnityEngine;

/// <summary>
/// This component has empty Start and Update and no behaviour.
/// </summary>
[System.Serializable]
public class lavavoda1 : MonoBehaviour {

	// Use this for initialization
	public void  Start (){
	
	}
	
	// Update is called once per frame
	public void  Update (){
	
	}
}
