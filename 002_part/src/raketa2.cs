using System;
using System.Collections;

[Serializable]
public class raketa2 : UnityEngine.MonoBehaviour
{
    public int isFiring;
    
    public UnityEngine.GUISkin gSkin;
    
    public UnityEngine.Transform explosionPrefab;
    
    public UnityEngine.Transform ekspl;
    
    public UnityEngine.Transform raket;
    
    private UnityEngine.GameObject rake;
    
    private ThirdPersonStatus playerInfo;
    
    public int broj;
    
    public bool getUserInput;
    
    public raketa2()
    {
        this.broj = 10;
        this.getUserInput = true;
    }
    
    public virtual void SetEnableUserInput(bool enableInput)
    {
        this.getUserInput = enableInput;
    }
    
    public virtual void Start()
    {
        this.rake =  UnityEngine.GameObject.FindGameObjectWithTag("ra");
        this.playerInfo = ((ThirdPersonStatus)(UnityEngine.Object.FindObjectOfType(typeof(ThirdPersonStatus))));
        UnityEngine.PlayerPrefs.SetInt("rock", 20);
    }
    
    public virtual void OnGUI()
    {
        bool flag1;
        flag1 = true;
        if (((bool)this.gSkin))
        {
            UnityEngine.GUI.skin = this.gSkin;
        }
        if (((this.getUserInput == flag1) && (this.broj >= 1)))
        {
            if ((UnityEngine.GUI.Button(new UnityEngine.Rect(((float)((UnityEngine.Screen.width / 28))), ((float)((UnityEngine.Screen.height - (UnityEngine.Screen.height / 3)))), ((float)((UnityEngine.Screen.width / 8))), ((float)((UnityEngine.Screen.width / 8)))), string.Empty) || UnityEngine.Input.GetMouseButton(1)))
            {
                if ((this.isFiring < 1))
                {
                    this.broj = (this.broj - 1);
                    this.isFiring = 1;
                    base.SendMessage("ResetFireCooldown");
                    UnityEngine.Network.Instantiate(this.explosionPrefab, base.transform.position, base.transform.rotation, 6);
                }
            }
        }
        if (((this.broj < 1) && !((bool)UnityEngine.GameObject.FindGameObjectWithTag("nalaz"))))
        {
            UnityEngine.Network.Instantiate(this.raket, base.transform.position, base.transform.rotation, 5);
        }
        if (((bool)UnityEngine.GameObject.FindGameObjectWithTag("nalaz")))
        {
            if ((((float)(UnityEngine.GameObject.FindGameObjectWithTag("nalaz").transform.position - base.transform.position).magnitude) < 420))
            {
                this.broj = 10;
            }
        }
    }
    
    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        if (other.CompareTag("nalaz"))
        {
            this.broj = 10;
        }
    }
    
    public virtual IEnumerator ResetFireCooldown()
    {
        yield return new UnityEngine.WaitForSeconds(0.5f);
        this.isFiring = 0;
    }
}
