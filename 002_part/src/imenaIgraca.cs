using System;
using UnityEngine;

/// <summary>
/// Stores this player's stats in PlayerPrefs under "&lt;username&gt;.Score", ".Health" and
/// ".Points", and registers the name as "User&lt;n&gt;".
/// </summary>
[Serializable]
public class imenaIgraca : MonoBehaviour
{
	public string username;

	public float score;

	public float health;

	public int points;

	public imenaIgraca()
	{
		score = 3.3f;
		health = 3.3f;
		points = 11;
	}

	public void Start()
	{
		// A name seen before keeps its saved score and its one entry; a new name stores the
		// inspector's score and is registered as the next "User<n>".
		bool known = PlayerPrefs.HasKey(username + ".Score");
		if (!known)
			PlayerPrefs.SetFloat(username + ".Score", score);
		score = PlayerPrefs.GetFloat(username + ".Score", 0f);
		health = PlayerPrefs.GetFloat(username + ".Health", 100f);
		points = PlayerPrefs.GetInt(username + ".Points", 0);
		int userCount = PlayerPrefs.GetInt("NumUsers", 0);
		if (!known)
		{
			userCount++;
			PlayerPrefs.SetInt("NumUsers", userCount);
			PlayerPrefs.SetString("User" + userCount, username);
		}
	}

	public void Update()
	{
	}
}
