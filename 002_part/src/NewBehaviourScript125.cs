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
	private int fullHealth=1;
	
	// Use this for initialization
    public virtual void  Start (){
	
	Health targetHealth = (Health)target.GetComponent(typeof(Health));
		// Full health is read once here; the bar measures loss against it.
		fullHealth=(int)targetHealth.health;
	}
	
    public float screenX=100;

		public float screenY=100;
	
	// Update is called once per frame
    public virtual void  Update (){
		Vector3 viewportPos = GetComponent<Camera>().WorldToViewportPoint(target.position);
	screenX=viewportPos.x;
		
		screenY=viewportPos.y;
		
		Health targetHealth = (Health)target.GetComponent(typeof(Health));
		currentHealth=(int)targetHealth.health;
		// Five textures by lost fifths: with fullHealth 100, loss 0-19 uses back, 20-39 backd, 40-59
		// backdr, 60-79 backdro, 80 and more backdrop.
		if(fullHealth-currentHealth<fullHealth/5) slik=back;
		if(fullHealth-currentHealth>=fullHealth/5 && fullHealth-currentHealth<2*fullHealth/5) slik=backd;
		if(fullHealth-currentHealth>=2*fullHealth/5 && fullHealth-currentHealth<3*fullHealth/5) slik=backdr;
		if(fullHealth-currentHealth>=3*fullHealth/5 && fullHealth-currentHealth<4*fullHealth/5) slik=backdro;	
		if(fullHealth-currentHealth>=4*fullHealth/5) slik=backdrop;	

	}
	
	    /// <summary>
	    /// Viewport y grows upward but GUI y runs downward, hence the flip against screen height;
	    /// the label is 1/20 by 1/60 of the screen.
	    /// </summary>
	    public virtual void OnGUI () {
        
		GUIStyle style = new GUIStyle();

            // Make sprite visible
            style.normal.background = slik;

            // If the target is visible
            if(target.GetComponent<Renderer>().isVisible)
            {
               
                // Show the health of the target above it
                GUI.Label(new Rect(screenX*Screen.width, Screen.height-Screen.height*screenY, Screen.width / 20, Screen.height / 60), "", style);
				

            }
        }

}
