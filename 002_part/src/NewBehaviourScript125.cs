using UnityEngine;
[System.Serializable]
public class NewBehaviourScript125 : MonoBehaviour {
	
	
	public Transform target;	
	
	public Texture2D backdrop;

	public Texture2D backdro;

		public Texture2D backdr;

	public Texture2D backd;

	public Texture2D back;
	
	public int currentHealth=1;
	private Texture2D slik;  
	private int m=1;
	
	// Use this for initialization
    public virtual void  Start (){
	
	Health healthhealth = (Health)target.GetComponent(typeof(Health));
		// Full health is read once here; the bar measures loss against it.
		m=(int)healthhealth.health;
	}
	
    public float screenX=100;

		public float screenY=100;
	
	// Update is called once per frame
    public virtual void  Update (){
		Vector3 posposc = GetComponent<Camera>().WorldToViewportPoint(target.position);
	screenX=posposc.x;
		
		screenY=posposc.y;
		
		Health healthhealth = (Health)target.GetComponent(typeof(Health));
		currentHealth=(int)healthhealth.health;
		// Five textures by lost fifths: with m 100, loss 0-19 uses back, 20-39 backd, 40-59
		// backdr, 60-79 backdro, 80 and more backdrop.
		if(m-currentHealth<m/5) slik=back;
		if(m-currentHealth>=m/5 && m-currentHealth<2*m/5) slik=backd;
		if(m-currentHealth>=2*m/5 && m-currentHealth<3*m/5) slik=backdr;
		if(m-currentHealth>=3*m/5 && m-currentHealth<4*m/5) slik=backdro;	
		if(m-currentHealth>=4*m/5) slik=backdrop;	

	}
	
	    /// <summary>
	    /// Viewport y grows upward but GUI y runs downward, hence the flip against screen height;
	    /// the label is 1/20 by 1/60 of the screen.
	    /// </summary>
	    public virtual void OnGUI () {
        
		GUIStyle shader = new GUIStyle();

            // Make sprite visible
            shader.normal.background = slik;

            // If the target is visible
            if(target.GetComponent<Renderer>().isVisible)
            {
               
                // Show the health of the target above it
                GUI.Label(new Rect(screenX*Screen.width, Screen.height-Screen.height*screenY, Screen.width / 20, Screen.height / 60), "", shader);
				

            }
        }

}
