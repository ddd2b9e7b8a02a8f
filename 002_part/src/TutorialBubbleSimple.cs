/*
 * A speech bubble that appears after StartDelay and draws while Phase is 1. Unlike the Phase check
 * elsewhere, its animation and sound always play for two seconds, whatever the starting Phase.
 * Dismiss swaps the bubble for a lobanj instance at the same pose.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutorialBubbleSimple : MonoBehaviour
{
	public GUISkin skin;

	public Texture Background;

	public Texture texl;

	public string text;

	public float PosX;

	public float PosY;

	public float WidthScale = 1f;

	public float HeightScale = 1f;

	public int levo = 1;

	public float StartDelay = 1f;

	public int Phase;

	public Transform lobanj;

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(StartDelay);
		if (Phase == 0)
		{
			Phase = 1;
		}
		// The animation runs even when Phase started at 2 or more, although nothing is drawn in
		// that case.
		GetComponent<Animation>().Play();
		GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(2);
		GetComponent<Animation>().Stop();
		GetComponent<AudioSource>().Stop();
		yield break;
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// The label font scales with the screen; at 1080 pixels high, it is 41.
		GUI.skin = skin;
		GUI.depth = -1;
		skin.label.fontSize = Screen.height / 26;
		if (Phase == 1)
		{
			// levo 1 draws Background with the text indented by a fifth of the width; any other
			// value draws texl with a tenth.
			if (levo == 1)
			{
				GUI.DrawTexture(new Rect
				{
					x = PosX * Screen.width,
					y = PosY * Screen.height,
					width = WidthScale * Screen.width,
					height = HeightScale * Screen.height
				}, Background);
				GUI.Label(new Rect
				{
					x = PosX * Screen.width + WidthScale * Screen.width / 5f,
					y = PosY * Screen.height + HeightScale * Screen.height / 10f,
					width = 3.8f * WidthScale * Screen.width / 5f,
					height = HeightScale * Screen.height
				}, text);
			}
			if (levo != 1)
			{
				GUI.DrawTexture(new Rect
				{
					x = PosX * Screen.width,
					y = PosY * Screen.height,
					width = WidthScale * Screen.width,
					height = HeightScale * Screen.height
				}, texl);
				GUI.Label(new Rect
				{
					x = PosX * Screen.width + WidthScale * Screen.width / 10f,
					y = PosY * Screen.height + HeightScale * Screen.height / 10f,
					width = 3.8f * WidthScale * Screen.width / 5f,
					height = HeightScale * Screen.height
				}, text);
			}
		}
	}

	public virtual void Dismiss()
	{
		// The transform is still readable here because Destroy takes effect at the end of the
		// frame.
		Destroy(gameObject);
		Instantiate(lobanj, transform.position, transform.rotation);
	}
}
