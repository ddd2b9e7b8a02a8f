/*
 * Each frame, finds the objects tagged srbija and snaps this transform to the position and
 * rotation of the nearest one, which it also returns.
 */
using UnityEngine;
[System.Serializable]
public class NewBehaviourScript24 : MonoBehaviour {
	
	
	// Use this for initialization
    public virtual void  Start (){
	
	}
	
    public virtual GameObject Update ()
{
 
          
          GameObject[] cars ;
		  cars = GameObject.FindGameObjectsWithTag("srbija");
          GameObject smallest;
          smallest =null;
          float distance = Mathf.Infinity;
          // Position is captured before the loop, so moving the transform inside the loop does not
          // change later distance checks. Squared magnitudes keep the same order without square
          // roots.
          Vector3 position = transform.position;
          // With no tagged objects, the transform stays put and null is returned.
          foreach (GameObject go in cars)
          {

              Vector3 diff    =     go.transform.position    -    position;
              float curDistance     =     diff.sqrMagnitude;
              if (curDistance < distance)  
              {
                 smallest     =     go;
                 distance     =     curDistance;
				 
			    transform.position = smallest.transform.position;
			
			transform.rotation = smallest.transform.rotation;}
}
	return smallest;
}
}
