/*
 * Runs only for the NetworkView's owner. Each frame it compares every object tagged avion with the
 * objects tagged "tag". It spawns planePrefab at an avion object's pose when the current smallest
 * "tag" object is more than 100 units from it.
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript21 : MonoBehaviour {
	public Transform planePrefab;
	
	public string avion;
	
	// Use this for initialization
    public virtual void  Start (){
	
	
	}
	
	// Update is called once per frame
    public virtual void  Update (){
	  GameObject[] cars = GameObject.FindGameObjectsWithTag(avion);
          GameObject smallest;
       GameObject[] ocars = GameObject.FindGameObjectsWithTag("tag");
	if(GetComponent<NetworkView>().isMine)
	{
          smallest =null;
          // distance is not reset for each avion object, so smallest tracks the "tag" object
          // nearest this transform over the whole scan.
          float distance = Mathf.Infinity;
          Vector3 position = transform.position;
          foreach (GameObject go in cars)
          {  
		  foreach (GameObject og in ocars)
		   {
              Vector3 diff    =     og.transform.position    -    position;
              float curDistance     =     diff.sqrMagnitude;
              if (curDistance < distance)  
              {
                 smallest     =     og;
                 distance     =     curDistance;
              }
               // This check sits inside the inner loop, so one avion object can spawn several
               // planes in the same frame.
               if((smallest.transform.position-go.transform.position).magnitude > 100)
			   {           
			   	Instantiate(planePrefab, go.transform.position, go.transform.rotation);
			   }
}}}
}
	
}
