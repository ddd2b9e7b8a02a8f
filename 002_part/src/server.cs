using System;
[Serializable]
public class server : UnityEngine.MonoBehaviour
{
    
    public UnityEngine.GameObject[] NPlayers;
    
    public UnityEngine.GameObject[] NPlayer;
    
    public UnityEngine.GameObject[] player;
    
    public UnityEngine.NetworkViewID viewI;
    
    public float amount;
    
    public server()
    {
        this.amount = 20f;
    }
    
    public virtual void Start()
    {
    }
    
    public virtual void ReportHit(UnityEngine.NetworkViewID view)
    {
        if ((base.GetComponent<UnityEngine.NetworkView>().isMine && UnityEngine.Network.isServer))
        {
            this.viewI = view;
            base.GetComponent<UnityEngine.NetworkView>().RPC("NPDamage", UnityEngine.RPCMode.AllBuffered, new object[] {
                        this.viewI,
                        this.amount});
        }
    }
    
    [UnityEngine.RPC()]
    public virtual void NPDamage(UnityEngine.NetworkViewID id, float amount)
    {
        int num;
        UnityEngine.GameObject[] NPlayers;
        int num2;
        UnityEngine.GameObject[] NPlayer;
        Health component2;
        UnityEngine.GameObject gameObject;
        Health component3;
        this.NPlayers = UnityEngine.GameObject.FindGameObjectsWithTag("amerika");
        this.NPlayer = UnityEngine.GameObject.FindGameObjectsWithTag("srbija");
        num = 0;
        NPlayers = this.NPlayers;
        for (num2 = NPlayers.Length; num < num2; num++)
        {
            gameObject = NPlayers[num];
            if ((gameObject.GetComponent<UnityEngine.NetworkView>().viewID == id))
            {
                component3 = ((Health) gameObject.GetComponent("Health"));
                component3.health = (component3.health - amount);
            }
        }
        num = 0;
        NPlayer = this.NPlayer;
        for (num2 = NPlayer.Length; num < num2; num++)
        {
            gameObject = NPlayer[num];
            if ((gameObject.GetComponent<UnityEngine.NetworkView>().viewID == id))
            {
                component2 = ((Health) gameObject.GetComponent("Health"));
                component2.health = (component2.health - amount);
            }
        }
    }
}
