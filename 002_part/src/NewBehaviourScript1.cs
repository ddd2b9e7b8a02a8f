using UnityEngine;
[System.Serializable]
public class NewBehaviourScript1 : MonoBehaviour {
	
	
	private ThirdPersonStatus playerInf;
	
	// Use this for initialization
    public virtual void  Start (){
	
	
	}
	
	// Update is called once per frame
    public virtual void  Update (){
	playerInf = (ThirdPersonStatus)FindObjectOfType(typeof(ThirdPersonStatus));
		int score = PlayerPrefs.GetInt("score");
		
		// Shows the stored score every frame; with no score key GetInt gives 0, so "score  0".
		GetComponent<GUIText>().text = "score  " + score.ToString("f0");
		
		
		
	
	}
}
