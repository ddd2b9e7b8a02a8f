/*
 * Moves the object forward at a constant rate. At start, if the saved "avion" value equals
 * srbiavion, it moves camnos, mespoc and polnos onto the marker trio for the saved "nosac" value.
 */
using UnityEngine;

[System.Serializable]
public class komand : MonoBehaviour
{

	
	public float MoveSpeed=25;
	public GameObject CarrierObject;
	public GameObject CarrierObject1;
	public GameObject CarrierObject2;
	
	
	
	public Transform mescam;
    public Transform mescam1;
    public Transform mescam2;
	
	
	public Transform mesnos;
	public Transform mesnos1;
	public Transform mesnos2;
	
	public Transform amesnos;
	public Transform amesnos1;
	public Transform amesnos2;
	
	public Transform polnos;
	
	public Transform camnos;
	public Transform mespoc;
   
   
          public int SelectedIndex;
		  public int srbiavion;

	
	
	public void Start()
	{
		 
		SelectedIndex=PlayerPrefs.GetInt("avion");
		if(SelectedIndex == srbiavion)
		{
			
		// Values 100, 101 and 102 each select their own mescam, mesnos and amesnos markers; any
		// other value leaves the three transforms where they are.
		if(PlayerPrefs.GetInt("nosac") == 100)
		{
			camnos.position=mescam.position;
			mespoc.position=mesnos.position;
			polnos.position=amesnos.position;
			
		}
		
		if(PlayerPrefs.GetInt("nosac") == 101)
		{
			camnos.position=mescam1.position;
			mespoc.position=mesnos1.position;
			polnos.position=amesnos1.position;
			
		}
		
		
if(PlayerPrefs.GetInt("nosac") == 102)
		{
			camnos.position=mescam2.position;
			mespoc.position=mesnos2.position;
			polnos.position=amesnos2.position;
			
		}
		
		}
		
		
	}

	
	public void Update ()
	{
        
	
	// Moves MoveSpeed units per second along the object's own forward axis, independent of frame
	// rate.
	transform.Translate(0,0,MoveSpeed*Time.deltaTime);
		
	
	}
}
