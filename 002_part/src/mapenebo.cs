using UnityEngine;

[System.Serializable]
public class mapenebo : MonoBehaviour {
	public Material[] Skyboxes;
	public int SkyIndex;
	public Texture texboje;
	public Texture[] Textures;
	public GUISkin skin;
	// Use this for initialization
	public void  Start (){
	
	}
	
	// Update is called once per frame
	public void  Update (){
	// These are applied every frame, so any other script changing the skybox or fog is
	// overwritten. SkyIndex must be within Skyboxes.
	RenderSettings.skybox = Skyboxes [SkyIndex];
	RenderSettings.fogColor=Color.blue;
	RenderSettings.fogDensity=0.01f;
	}
	public void  OnGUI (){
	GUI.skin = skin;
	}
}
