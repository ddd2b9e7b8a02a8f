/*
 * Holds the score, adds to it in OnDamage and shows it on the attached GUIText; while input is
 * disabled, both scoring and the text freeze.
 */
using System;
using UnityEngine;
[Serializable]
public class ScoreCounter : MonoBehaviour
{
    public int score;
    
    public bool getUserInput;
    
    public ScoreCounter()
    {
        this.getUserInput = true;
    }
    
    public virtual void Start()
    {
        PlayerPrefs.SetInt("novac0", 0);
    }
    
    public virtual void SetEnableUserInput(bool enableInput)
    {
        this.getUserInput = enableInput;
    }
    
    public virtual void OnDamage(float amount)
    {
        if (this.getUserInput)
        {
            // The sum is truncated: a score of 10 plus 2.7 becomes 12.
            this.score = (int)(this.score + amount);
        }
    }
    
    public virtual void Update()
    {
        if (this.getUserInput)
        {
            base.GetComponent<GUIText>().text = "SCORE  " + this.score.ToString("f0");
        }
    }
}
