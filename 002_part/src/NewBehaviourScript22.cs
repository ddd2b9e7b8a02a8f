/*
 * At Start, reads the heli PlayerPrefs value and instantiates heli1 to heli4 for the values 1 to
 * 4. Any other value spawns nothing, including the default 0 when the key is missing.
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript22 : MonoBehaviour {
	
	public Transform heli1;
	public Transform heli2;
	public Transform heli3;
	public Transform heli4;
	// Use this for initialization
    public virtual void  Start (){
	if(PlayerPrefs.GetInt("heli")==1){

Instantiate(heli1);
	}
	if(PlayerPrefs.GetInt("heli")==2){

Instantiate(heli2);

	}
		if(PlayerPrefs.GetInt("heli")==3){

Instantiate(heli3);

	}
		if(PlayerPrefs.GetInt("heli")==4){

Instantiate(heli4);

	}
	
	}
	
	// Update is called once per frame
    public virtual void  Update (){
	
	}

    public virtual void  scor (){
	
	}
}
