/*
 * Scrolls three texture offsets on this renderer's material over time: vertically at scrollSpeed,
 * and horizontally at half or a quarter of that rate.
 */
using UnityEngine;

public class UVScroller_water : MonoBehaviour
{
	public float scrollSpeed = 0.1f;

	void Update( )
	{
		var offset = Time.time * scrollSpeed;
	  	var material = GetComponent<Renderer>().material;
		
		material.SetTextureOffset ("_MainTex", new Vector2(offset*0.5f, offset*1));
		material.SetTextureOffset ("_HeightTex", new Vector2(offset/2, offset));
		material.SetTextureOffset ("_FoamTex", new Vector2(offset/4, offset*1));
	}
}
