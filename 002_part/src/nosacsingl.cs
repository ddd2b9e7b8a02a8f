/*
 * Sets brodudar health to 1000 plus BaseHealth per stored rank, so rank 3 gives 1360.
 */
using UnityEngine;

public class nosacsingl : MonoBehaviour {
public int BaseHealth=120;

	 void  Start (){
	           GetComponent<brodudar>().zivot=1000+BaseHealth*PlayerPrefs.GetInt("rank");
	}
	

    void Update () {
	}
}
