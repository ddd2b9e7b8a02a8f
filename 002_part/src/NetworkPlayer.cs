/*
 * Keeps a networked player marker that survives scene loads, tracks the best score read from the
 * object tagged "scor", adds each gain to stored totals, and raises the marker's height to that
 * score. The owning instance sends its name to every peer each frame through SyncName.
 */
using System;
using UnityEngine;

[Serializable]
public class NetworkPlayer : MonoBehaviour
{
    public int bestScore;
    
    public GUISkin gSkin;
    
    public int distance;
    
    public string playerName;
    
    public GameObject closest;
    
    public int randomOffset;
    
    object windowRect;
    
    public NetworkPlayer()
    {
        this.randomOffset = 1;
    }
    
    public virtual void Awake()
    {
        this.windowRect = new Rect(Screen.width/15, Screen.height/8, Screen.width - Screen.width/4, Screen.height/1.6f);
    }
    
    public virtual void Start()
    {
        UnityEngine.Object.DontDestroyOnLoad(this);
        this.playerName = PlayerPrefs.GetString("ime");
        // Integer Random.Range excludes the upper bound, giving 0 to 19; added to the height, it
        // keeps markers with equal scores apart.
        this.randomOffset = UnityEngine.Random.Range(0, 20);
    }
    
    public virtual void Update()
    {
        // Because DontDestroyOnLoad keeps the marker alive, returning to the "meni" scene removes
        // it across the network.
        if (Application.loadedLevelName == "meni")
        {
            Network.Destroy(base.gameObject);
        }
        if (base.GetComponent<NetworkView>().isMine)
        {
            int score = ((ScoreCounter) GameObject.FindGameObjectWithTag("scor").GetComponent(typeof(ScoreCounter))).score;
            if (this.bestScore < score)
            {
                // Only the rise over the best score so far is added, so each point counts once.
                PlayerPrefs.SetInt("novac", PlayerPrefs.GetInt("novac") + score - this.bestScore);
                // Example: a best of 5 and a score of 8 add 3 to both stored totals.
                PlayerPrefs.SetInt("novac1", score - this.bestScore + PlayerPrefs.GetInt("novac1"));
                this.bestScore = score;
            }
            base.gameObject.name = this.playerName;
            string name = base.gameObject.name;
            Vector3 position = base.transform.position;
            position.y = this.bestScore + this.randomOffset;
            base.transform.position = position;
            base.GetComponent<NetworkView>().RPC("SyncName", RPCMode.All, name);
        }
    }
    
    [RPC]
    public virtual void SyncName(string tek, NetworkMessageInfo info)
    {
        Debug.Log(info.sender);
        this.name = tek;
    }
}
