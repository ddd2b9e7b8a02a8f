/*
 * Holds the player's health, lives, score and pickup counters, which damage and pickup methods
 * change; Die is reached through SendMessage or FalloutDeath. Running out of lives loads the
 * "kraj" scene. Update keeps score at zero or above. In frames where score changed, it saves
 * health, lives, streak, robbery count, the scene name and a total score that adds the value
 * stored when Start ran.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ThirdPersonStatus : MonoBehaviour
{
	public int LevelNumber = 1;
	public int brraketa = 1;
	public int Round = 1;
	public Transform deaModelPrefab;
	public Transform deaModelPrefa;
	public Transform deaModelPref;
	public Transform pehar;
	public Transform peha;
	public Transform zlato;
	public Transform zlat;
	public Transform iron;
	public Transform IronPrefabB;
	public int count;
	public Transform cepelin;
	public Transform Tower;
	public int nosac;
	public int health = 6;
	public int maxHealth = 6;
	public int lives = 4;
	public int score;
	public int raub;
	public int Streak;
	public int bomb;
	public int Bazookas;
	public int bikpr;
	public int azdapr;
	public int KomCount;
	public int leppr;
	public AudioClip struckSound;
	public AudioClip deathSound;
	public int remainingItems;
	private ThirdPersonStatus playerInfo;
	private int scor;
	
	public virtual void Start()
	{
		// Baseline from the earlier total; Update saves score plus this value, so 500 stored and
		// 30 earned saves 530.
		this.scor = PlayerPrefs.GetInt("score");
		KomCount = PlayerPrefs.GetInt("kom");
		playerInfo = (ThirdPersonStatus)UnityEngine.Object.FindObjectOfType(typeof(ThirdPersonStatus));
	}
	
	public virtual void ApplyDamag(int punchHitPoints)
	{
		if (struckSound)
		{
			AudioSource.PlayClipAtPoint(struckSound, transform.position);
		}
		// At 0 or below, Die is sent by SendMessage to the scripts on this object rather than
		// called directly.
		health -= punchHitPoints;
		if (health <= 0)
		{
			SendMessage("Die");
		}
	}
	
	public virtual void ApplyDamage(int damage)
	{
		if (struckSound)
		{
			AudioSource.PlayClipAtPoint(struckSound, transform.position);
		}
		health -= damage;
		if (health <= 0)
		{
			SendMessage("Die");
		}
	}
	
	public virtual void AddLife(int powerUp)
	{
		lives += powerUp;
		health = maxHealth;
	}
	
	/// <summary>
	/// Topping up at full health gains a life before the cap is applied: 6 of 6 plus 2 adds one
	/// life and leaves health at 6.
	/// </summary>
	public virtual void AddHealth(int powerUp)
	{
		if (health == maxHealth)
		{
			lives++;
		}
		health += powerUp;
		if (health > maxHealth)
		{
			health = maxHealth;
		}
	}
	
	public virtual void FoundItem(int powerUp)
	{
		remainingItems -= powerUp;
	}
	
	public virtual void AddRobbery(int powerUp)
	{
		raub += powerUp;
	}
	
	/// <summary>
	/// Each call adds the grown streak, so calls of 1 add 1, 2, 3 and so on; once the streak passes
	/// 19, it restarts from 0 after that call's points.
	/// </summary>
	public virtual void FoundIt(int powerUp)
	{
		Streak += powerUp;
		score += Streak;
		if (Streak > 19)
		{
			Streak = 0;
		}
	}
	
	public virtual void FoundIte(int powerUp)
	{
		score -= powerUp;
	}
	
	public virtual void FoundI(int powerUp)
	{
		bomb += powerUp;
	}
	
	public virtual void Found(int powerUp)
	{
		Bazookas += powerUp;
	}
	
	public virtual void Foun(int powerUp)
	{
		bikpr += powerUp;
	}
	
	public virtual void AddExtraPower(int powerUp)
	{
		azdapr += powerUp;
	}
	
	public virtual void AddKom(int powerUp)
	{
		KomCount += powerUp;
	}
	
	public virtual void AddLepp(int powerUp)
	{
		leppr += powerUp;
	}
	
	public virtual void AddExtraLife(int powerUp)
	{
		lives += powerUp;
	}
	
	public virtual void FalloutDeath()
	{
		Die();
	}
	
	public virtual void Die()
	{
		if (deathSound)
		{
			AudioSource.PlayClipAtPoint(deathSound, transform.position);
		}
		// Each death refills health. Die itself ends the game only below 0 lives, but Update
		// already loads "kraj" at 0.
		lives--;
		health = maxHealth;
		if (lives < 0)
		{
			Application.LoadLevel("kraj");
		}
	}
	
	public virtual void Update()
	{
		if (score < 1)
		{
			score = 0;
		}
		if (lives < 1)
		{
			Application.LoadLevel("kraj");
		}
		// count holds last frame's score, so the save happens only in frames where score moved;
		// changes to health or lives alone are not written.
		if (score != count)
		{
			PlayerPrefs.SetInt("health", health);
			PlayerPrefs.SetInt("lives", lives);
			PlayerPrefs.SetInt("score", score + this.scor);
			PlayerPrefs.SetInt("trk", Streak);
			PlayerPrefs.SetInt("raub", raub);
			PlayerPrefs.SetString("lev", Application.loadedLevelName);
		}
		count = score;
	}
}
