using System;

[Serializable]
public class NetworkPlayer : UnityEngine.MonoBehaviour
{
    public int bestScore;
    
    public UnityEngine.GUISkin gSkin;
    
    public int distance;
    
    public string playerName;
    
    public UnityEngine.GameObject closest;
    
    public int randomOffset;
    
    object windowRect;
    
    public NetworkPlayer()
    {
        this.randomOffset = 1;
    }
    
    public virtual void Awake()
    {
        this.windowRect = new UnityEngine.Rect(UnityEngine.Screen.width/15, UnityEngine.Screen.height/8, (UnityEngine.Screen.width - (UnityEngine.Screen.width/4)), (UnityEngine.Screen.height/1.6f));
    }
    
    public virtual void Start()
    {
        UnityEngine.Object.DontDestroyOnLoad(this);
        this.playerName = UnityEngine.PlayerPrefs.GetString("ime");
        this.randomOffset = UnityEngine.Random.Range(0, 20);
    }
    
    public virtual void Update()
    {
        if ((UnityEngine.Application.loadedLevelName == "meni"))
        {
            UnityEngine.Network.Destroy(base.gameObject);
        }
        if (base.GetComponent<UnityEngine.NetworkView>().isMine)
        {
            int num;
            string tek;
            int num2;
            UnityEngine.Vector3 position;
            num = ((ScoreCounter) UnityEngine.GameObject.FindGameObjectWithTag("scor").GetComponent(typeof(ScoreCounter))).score;
            if ((this.bestScore < num))
            {
                // Only the rise over the best score so far is added, so each point counts once.
                UnityEngine.PlayerPrefs.SetInt("novac", (UnityEngine.PlayerPrefs.GetInt("novac") + num - this.bestScore));
                UnityEngine.PlayerPrefs.SetInt("novac1", (num - this.bestScore + UnityEngine.PlayerPrefs.GetInt("novac1")));
                this.bestScore = num;
            }
            base.gameObject.name = this.playerName;
            string name = base.gameObject.name;
            num2 = (this.bestScore + this.randomOffset);
            position = base.transform.position;
            float num3 = position.y=(float) num2;
            base.transform.position = position;
            tek = name;
            base.GetComponent<UnityEngine.NetworkView>().RPC("SyncName", UnityEngine.RPCMode.All, new object[] {
                        tek});
        }
    }
    
    [UnityEngine.RPC()]
    public virtual void SyncName(string tek, UnityEngine.NetworkMessageInfo info)
    {
        UnityEngine.Debug.Log(info.sender);
        this.name = tek;
    }
}
