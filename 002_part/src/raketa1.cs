/*
 * A GUI button or held right mouse button fires explosionPrefab at this object's position and
 * rotation, spending one of the 10 shots counted in broj. ResetFireCooldown clears isFiring after
 * 0.5 s to allow the next shot. An object tagged "nalaz" refills broj to 10 when touched or within
 * 420 units, and with no shots left and no such object, raket is created.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class raketa1 : MonoBehaviour
{
    public int isFiring;
    
    public GUISkin gSkin;
    
    public Transform explosionPrefab;
    
    public Transform ekspl;
    
    public Transform raket;
    
    private GameObject rake;
    
    private ThirdPersonStatus playerInfo;
    
    public int broj;
    
    public bool getUserInput;
    
    public raketa1()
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
        this.rake =  GameObject.FindGameObjectWithTag("ra");
        this.playerInfo = (ThirdPersonStatus)UnityEngine.Object.FindObjectOfType(typeof(ThirdPersonStatus));
        // The stored "rock" value is overwritten with 20 every time this component starts.
        PlayerPrefs.SetInt("rock", 20);
    }
    
    public virtual void OnGUI()
    {
        if (this.gSkin)
        {
            GUI.skin = this.gSkin;
        }
        if (this.getUserInput && this.broj >= 1)
        {
            if (GUI.Button(new Rect(Screen.width / 28, Screen.height - Screen.height / 3, Screen.width / 8, Screen.width / 8), string.Empty) || Input.GetMouseButton(1))
            {
                // OnGUI can run several times per frame and the right mouse check stays true while
                // held, so isFiring keeps one press from spending several shots.
                if (this.isFiring < 1)
                {
                    this.broj = this.broj - 1;
                    this.isFiring = 1;
                    base.SendMessage("ResetFireCooldown");
                    UnityEngine.Object.Instantiate(this.explosionPrefab, base.transform.position, base.transform.rotation);
                }
            }
        }
        // This runs on every OnGUI call, so raket is created again on each call until an object
        // tagged "nalaz" exists.
        if (this.broj < 1 && !GameObject.FindGameObjectWithTag("nalaz"))
        {
            UnityEngine.Object.Instantiate(this.raket, base.transform.position, base.transform.rotation);
        }
        if (GameObject.FindGameObjectWithTag("nalaz"))
        {
            if ((GameObject.FindGameObjectWithTag("nalaz").transform.position - base.transform.position).magnitude < 420)
            {
                this.broj = 10;
            }
        }
    }
    
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("nalaz"))
        {
            this.broj = 10;
        }
    }
    
    public virtual IEnumerator ResetFireCooldown()
    {
        yield return new WaitForSeconds(0.5f);
        this.isFiring = 0;
    }
}
