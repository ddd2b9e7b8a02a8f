/*
 * Shows a speech bubble after StartDelay: a background texture with text laid out in fractions of
 * the screen size. Start switches Phase from 0 to 1 and then plays the attached animation and
 * sound for two seconds. OnGUI draws only while Phase is 1. Dismiss removes the bubble and spawns
 * lobanj in its place.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutorialBubble : MonoBehaviour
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
		// A Phase already set to 2 or more stays as it is, so the bubble is neither animated nor
		// drawn.
		if (Phase == 0)
		{
			Phase = 1;
		}
		if (Phase < 2)
		{
			GetComponent<Animation>().Play();
			GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(2);
			GetComponent<Animation>().Stop();
			GetComponent<AudioSource>().Stop();
		}
		yield break;
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// GUI.depth -1 draws the bubble in front of OnGUI scripts with a higher depth.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.skin = skin;
		GUI.depth = -1;
		skin.label.fontSize = Screen.height / 26;
		if (Phase == 1)
		{
			// levo selects the side. With 1, it uses Background and indents the label by a fifth
			// of the bubble width; otherwise it uses texl and a tenth. At 1920 wide with
			// WidthScale 0.5, the bubble is 960 wide, the label 729.6 wide, and the indent 192 or
			// 96.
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

	/// <summary>
	/// Destroy is deferred to the end of the frame, so this transform still supplies the spawn pose
	/// for lobanj.
	/// </summary>
	public virtual void Dismiss()
	{
		Destroy(gameObject);
		Instantiate(lobanj, transform.position, transform.rotation);
	}
}
