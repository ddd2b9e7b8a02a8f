using System;
[Serializable]
public class ScoreCounter : UnityEngine.MonoBehaviour
{
    public int score;
    
    public bool getUserInput;
    
    public ScoreCounter()
    {
        this.getUserInput = true;
    }
    
    public virtual void Start()
    {
        UnityEngine.PlayerPrefs.SetInt("novac0", 0);
    }
    
    public virtual void SetEnableUserInput(bool enableInput)
    {
        this.getUserInput = enableInput;
    }
    
    public virtual void OnDamage(float amount)
    {
        bool flag1;
        flag1 = true;
        if ((this.getUserInput == flag1))
        {
            this.score = ((int)((this.score + amount)));
        }
    }
    
    public virtual void Update()
    {
        bool flag1;
        flag1 = true;
        if ((this.getUserInput == flag1))
        {
            UnityEngine.GUIText component;
            component = base.GetComponent<UnityEngine.GUIText>();
            component.text = "SCORE  " + this.score.ToString("f0");
        }
    }
}
