/*
 * Drives a networked homing missile with health. Start gives it a randomized altitude and, on the
 * owner, a unique name prefixed with "a" that is broadcast to all peers. It then picks a target
 * and enables steering after WaitSeconds. The owner moves it forward each frame and raycasts
 * ahead; a hit on anything whose name does not start with "a" sends damage by RPC and removes the
 * missile. Damage arrives through OnDamager, and the owner pushes its health to every copy through
 * the dar RPC. OnGUI draws a health bar.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class HomingMissile : MonoBehaviour
{
    public Single Speed;

    public Transform targ;

    /// <summary>
    /// Current health. It is the value the health bar fill and the destruction check read.
    /// </summary>
    public Single zivot;

    public GameObject DamageOverlay;

    public Transform raspad;

    public Transform raspad1;

    public Transform player;

    public Single ViewRadius;

    public Int32 Mode;

    public Single damping;

    public string GoalName;

    public Single Altitude;

    public string TargetTag;

    public Int32 damage;

    public Int32 magnituda;

    public GameObject MainCamera;

    public Texture texpoz;

    public Texture HealthBarFill;

    public Texture texpl;

    public Int32 MaxViewDistance;

    public Int32 BarWidthDivisor;

    public Int32 MaxHealthBar;

    public Int32 magni;

    public Int32 PlaneId;

    public Material matcrv;

    public Material matpl;

    public GameObject radar;

    public GameObject spawn;

    public Transform nosac;

    public Int32 baba;

    /// <summary>
    /// Set to 1 after the first damage RPC, so one hit sends damage once.
    /// </summary>
    public Int32 HitOnce;

    public Single ranvis;

    public string SaveKey;

    /// <summary>
    /// Set to 1 once destruction starts, so a second OnDamager call cannot spawn a second debris
    /// effect.
    /// </summary>
    public Int32 Destroyed;

    public Single RayLength;

    public Int32 WaitSeconds;

    public Int32 unis;

    public HomingMissile()
    {
        this.Speed = 50f;
        this.zivot = 10f;
        this.ViewRadius = 20f;
        this.damping = 1.2f;
        this.GoalName = "cilj";
        this.Altitude = 25f;
        this.TargetTag = "srbija";
        this.damage = 3;
        this.magnituda = 1000;
        this.MaxViewDistance = 6000;
        this.BarWidthDivisor = 200;
        this.MaxHealthBar = 20;
        this.magni = 1200;
        this.ranvis = 1f;
        this.RayLength = 4f;
        this.WaitSeconds = 25;
    }

    public virtual IEnumerator Start()
    {
        // When the stored "avion" value matches PlaneId, the bar fill texture and material switch
        // to the player variants.
        if (PlayerPrefs.GetInt("avion") == this.PlaneId)
        {
            this.HealthBarFill = this.texpl;
            this.matcrv = this.matpl;
        }

        this.MainCamera = GameObject.FindGameObjectWithTag("MainCamera");
        // The starting health is recorded as the full-bar width. The background bar then stays
        // full while the fill shrinks with zivot.
        this.MaxHealthBar = (int) this.zivot;
        // The integer Range returns -50 to 49, and CeilToInt leaves it unchanged. With Altitude 25
        // and ranvis 1, the y value lands between -25 and 74.
        var offset = Mathf.CeilToInt(UnityEngine.Random.Range(-50, 50));
        var position = this.transform.position;
        position.y = this.Altitude + offset * this.ranvis;
        this.transform.position = position;
        // Requires a non-empty name, because Substring(0, 1) throws otherwise.
        this.SaveKey = this.name.Substring(0, 1) + this.SaveKey;
        var broj = UnityEngine.Random.Range(1, 30);
        if (this.GetComponent<NetworkView>().isMine)
        {
            // Peers find each other's copies by name in OnDamager and the RPCs, so the random
            // suffix (1 to 29) separates instances. The buffered dam RPC gives late joiners the
            // same name. The "a" prefix is also what the raycast in Update skips.
            this.name = "a" + this.name + broj;
            this.GetComponent<NetworkView>().RPC("dam", RPCMode.AllBuffered, 
                this.gameObject.name);
        }

        yield return new WaitForSeconds(1);
        // If several tagged objects are named "metan", the last one in the array wins. If none is
        // found, targ stays null.
        var tagged = GameObject.FindGameObjectsWithTag(this.TargetTag);
        foreach (var candidate in tagged)
        {
            if (candidate.name == "metan")
            {
                this.targ = candidate.transform;
                this.nosac = this.targ.parent;
            }
        }

        yield return new WaitForSeconds(this.WaitSeconds);
        // Steering starts only now, so the missile flies straight for about WaitSeconds + 1
        // seconds after spawning.
        this.baba = 1;
    }

    public virtual void Update()
    {
        if (this.GetComponent<NetworkView>().isMine)
        {
            var hit = new RaycastHit();
            var forward = this.transform.TransformDirection(Vector3.forward);
            // RayLength (4 units) ahead of the nose is the hit distance. Objects whose names start
            // with "a", including other renamed missiles, are ignored.
            if (Physics.Raycast(this.transform.position, forward, out hit,
                this.RayLength))
                if (hit.transform.name.Substring(0, 1) != "a")
                {
                    Destroy(this.gameObject, 0);
                    Instantiate(this.raspad1, this.transform.position,
                        this.transform.rotation);
                    if (this.HitOnce == 0)
                    {
                        // dan runs on every peer, and late joiners replay it. Each one looks up
                        // the hit object by name and sends it OnDamager with damage.
                        this.GetComponent<NetworkView>().RPC("dan", RPCMode.AllBuffered, 
                            hit.transform.name, this.damage);
                        this.HitOnce = 1;
                    }

                    Network.RemoveRPCs(this.GetComponent<NetworkView>().viewID);
                    Network.Destroy(this.gameObject);
                    // When unis is 0, the saved "x" and "z" entries under SaveKey are removed, so
                    // this missile's stored position is cleared.
                    if (this.unis == 0)
                    {
                        PlayerPrefs.DeleteKey(this.SaveKey + "x");
                        PlayerPrefs.DeleteKey(this.SaveKey + "z");
                    }
                }

            // Forward motion runs every frame regardless of steering, at Speed units per second.
            this.transform.Translate(0, 0, this.Speed * Time.deltaTime);
            if (this.baba == 1)
                this.transform.LookAt(this.targ);
        }
    }

    public virtual void OnDamager(float amount)
    {
        // With zivot 10 and damage 3, health goes 7, 4, 1, then -2, so destruction happens on the
        // fourth hit.
        this.zivot -= amount;
        if (this.GetComponent<NetworkView>().isMine)
        {
            // The owner's value overwrites zivot on all copies through dar, which keeps the bars
            // in sync.
            this.GetComponent<NetworkView>().RPC("dar", RPCMode.AllBuffered, 
                this.zivot, this.gameObject.name);
            // The overlay turns on once health is 25 or lower.
            if (this.DamageOverlay && !(this.zivot > 25))
                this.DamageOverlay.active = true;
            if (!(this.zivot > 0) && this.Destroyed == 0)
            {
                this.Destroyed = 1;
                Network.Instantiate(this.raspad,
                    this.transform.position, this.transform.rotation, 2);
                Network.RemoveRPCs(this.GetComponent<NetworkView>().viewID);
                Network.Destroy(this.gameObject);
                Destroy(this.gameObject);
                if (this.unis == 0)
                {
                    PlayerPrefs.DeleteKey(this.SaveKey + "x");
                    PlayerPrefs.DeleteKey(this.SaveKey + "z");
                }
            }
        }
    }

    public virtual void OnGUI()
    {
        var screenpos = this.MainCamera.GetComponent<Camera>()
            .WorldToScreenPoint(this.transform.position);
        var forward = this.transform.position - this.MainCamera.transform.position;
        var ugao = Vector3.Angle(forward, this.MainCamera.transform.forward);
        // The bar is drawn only when the missile is within 50 degrees of the camera's forward
        // direction and closer than MaxViewDistance.
        if (!(ugao >= 50))
            if (!((this.MainCamera.transform.position - this.transform.position)
                .magnitude >= this.MaxViewDistance))
            {
                // Screen points count y from the bottom, while GUI counts it from the top.
                // Subtracting from 9.5/10 of the height flips the axis, with an offset. With a
                // width of 1280, a full bar of 10 is 10 * 1280 / 200 = 64 pixels. At a height of
                // 720, the bar is 720 / 180 = 4 pixels tall.
                GUI.DrawTexture(new Rect(screenpos.x, 9.5f * 
                    Screen.height / 10 - screenpos.y, this.MaxHealthBar 
                    * Screen.width / this.BarWidthDivisor, Screen.height / 180),
                    this.texpoz);
                // Using zivot here makes the fill shrink. At 7 health it is 7 * 1280 / 200 = 44.8
                // pixels.
                GUI.DrawTexture(new Rect(screenpos.x, 9.5f * Screen.height / 
                    10 - screenpos.y, this.zivot * Screen.width / this.BarWidthDivisor,
                    Screen.height / 180), this.HealthBarFill);
            }
    }

    [RPC]
    public virtual void dam(string newName)
    {
        this.gameObject.name = newName;
    }

    [RPC]
    public virtual void dan(string targetName, Int32 amount)
    {
        var avion1 = GameObject.Find(targetName);
        avion1.SendMessage("OnDamager", amount);
    }

    [RPC]
    public virtual void dar(float amount, string ime)
    {
        var avion1 = GameObject.Find(ime);
        // The named object must carry a HomingMissile, because its health is assigned directly.
        avion1.GetComponent<HomingMissile>().zivot = amount;
    }
}
