/*
 * Shows one ship description as typewriter text and hides the "brodovi" object while the text is
 * on screen. Start picks the story by storyIndex, waits one second and then unlocks typing. From
 * then on, Update and ResumeTyping take turns through the shared typingLocked flag, so one more
 * character appears after each random pause. The object destroys itself and shows "brodovi" again
 * after hideDelay seconds, or earlier when BACK is pressed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShipInfoTyper : MonoBehaviour
{
	public GameObject brodovi;

	public GUISkin skin;

	public string[] prica1;

	public string prica;

	public int TextLength = 3;

	public float charDelay;

	public string visibleText;

	public float hideDelay = 37f;

	public int storyIndex;

	public int typingLocked = 1;

	public int charIndex;

	/// <summary>
	/// prica1 must already hold at least eight slots, and storyIndex must be between 0 and 7, or
	/// the writes below or the lookup at the end throw.
	/// </summary>
	public virtual IEnumerator Start()
	{
		brodovi = GameObject.Find("brodovi");
		brodovi.active = false;
		prica1[0] = "Torpedo boat is slow but deals massive damage to the enemy carrier if it gets close enough. It fires 4 torpedoes which can be targeted by the enemy. It also has 1 AA gun";
		prica1[1] = " Zero planes attack enemy carrier in the style of KAMIKAZE and deal a large amount of damage.";
		prica1[2] = "V1 is a very powerful rocket, which attacks the enemy carrier and deals a large amount of damage";
		prica1[3] = " Heavy battle ship which is very powerful. It has 6 heavy cannons, 3 AA guns and the best armor of all the ships. Excellent in both offence and defense!";
		prica1[4] = "Battle ship has 4 heavy cannons and 2 AA guns. Both offensive and defensive. For that price - it's a very good choice";
		prica1[5] = "Destroyer is an offensive ship. It has 2 heavy cannons and 2 AA gun. Destroyer's speed is little higher than speed of the fleet, and as it gets closer to the enemy, it deals more damage";
		prica1[6] = "Spitfire attacks enemy player's aircraft with guns";
		prica1[7] = "F-35 is very strong in offence and a powerful aircraft. It attacks enemy player's plane with missiles";
		prica = prica1[storyIndex];
		yield return new WaitForSeconds(1f);
		typingLocked = 0;
		brodovi.active = false;
		// Destroy is deferred to the end of the frame, so the line after it still runs and shows
		// the ship list again.
		yield return new WaitForSeconds(hideDelay);
		Destroy(gameObject);
		brodovi.active = true;
		yield break;
	}

	public virtual void Update()
	{
		// Update reveals one character each time typingLocked is 0. For example, with prica "Zero"
		// and charIndex 2, Remove(2, 2) leaves "Ze". It then re-locks and starts ResumeTyping,
		// which unlocks after charDelay.
		TextLength = prica.Length;
		if (typingLocked == 0 && charIndex < TextLength)
		{
			charIndex++;
			visibleText = prica.Remove(charIndex, TextLength - charIndex);
			typingLocked = 1;
			StartCoroutine(ResumeTyping());
			GetComponent<AudioSource>().Play();
			// ResumeTyping has already read charDelay up to its first yield, so the value drawn
			// here times the following character rather than this one.
			charDelay = UnityEngine.Random.Range(0.03f, 0.1f);
		}
	}

	/// <summary>
	/// Stops the typing click and clears typingLocked, which lets the next Update reveal another
	/// character.
	/// </summary>
	public virtual IEnumerator ResumeTyping()
	{
		yield return new WaitForSeconds(charDelay);
		typingLocked = 0;
		GetComponent<AudioSource>().Stop();
		yield break;
	}

	public virtual void OnGUI()
	{
		if (skin)
		{
			GUI.skin = skin;
			// Font sizes follow the screen height; at 1080 pixels, labels get 60 and buttons get
			// 77.
			skin.label.fontSize = Screen.height / 18;
			skin.button.fontSize = Screen.height / 14;
			GUI.Label(new Rect
			{
				x = Screen.width / 8,
				y = Screen.height / 30,
				width = 3 * Screen.width / 4,
				height = Screen.height
			}, visibleText);
			if (GUI.Button(new Rect
			{
				x = 6 * Screen.width / 7,
				y = 8 * Screen.height / 9,
				width = Screen.width / 8,
				height = Screen.height / 10
			}, "BACK"))
			{
				Destroy(gameObject);
				brodovi.active = true;
			}
		}
	}
}
