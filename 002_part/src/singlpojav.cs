/*
 * Destroys every slot whose index exceeds the stored rank; for example, rank 2 keeps slots 0 to 2.
 */
using UnityEngine;

public class singlpojav : MonoBehaviour {
public GameObject[] Slots;
public int rank=1;

	void  Start (){
	 rank=PlayerPrefs.GetInt("rank");
	 for(var  i= 0;i< Slots.Length;i++){
	  if(rank<i)Destroy(Slots[i]);
	 }
	}

	void  Update (){
	}
}
