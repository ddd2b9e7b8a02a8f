using System;
using System.Collections;
[Serializable]
public class spawbot : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform[] brodoviav;
    
    public int[] cene;
    
    public int[] limiti;
    
    public int rank;
    
    public float timer;
    
    public UnityEngine.Transform botov;
    
    public int spawnCount;
    
    public int limit;
    
    public int spawnState;
    
    public UnityEngine.Transform polet;
    
    public float scal;
    
    public float limsingl;
    
    public spawbot()
    {
        this.rank = 1;
        this.limit = 20000;
        this.scal = 1f;
        this.limsingl = 1f;
    }
    
    public virtual void Start()
    {
        this.rank = UnityEngine.PlayerPrefs.GetInt("rank");
        this.limsingl = (this.limsingl + (0.1f * this.rank));
        this.limit = ((int)((this.limiti[this.rank]*this.limsingl)));
    }
    
    public virtual void SpawnShips()
    {
        int num;
        int num2;
        int num3;
        int num4;
        for (num = 0; (num < 20); num = (num + 1))
        {
            this.spawnCount = (this.spawnCount + 1);
            num2 = UnityEngine.Random.Range(0, 8);
            num3 = UnityEngine.Random.Range((-16), 16);
            num4 = UnityEngine.Random.Range((-18), 2);
            if ((this.cene[num2] <= this.limit))
            {
                if (((num3 < (-2)) || (num3 > 2)))
                {
                    this.limit = (this.limit - this.cene[num2]);
                    UnityEngine.Object ship = UnityEngine.Network.Instantiate(this.brodoviav[num2], (base.transform.position + (new UnityEngine.Vector3(((float)((800 * num3))), 0, ((float)((700 * num4))))*this.scal)), this.brodoviav[num2].rotation, 3);
                    ship.name = this.brodoviav[num2].name + this.spawnCount.ToString("f0");
                }
            }
        }
        this.spawnState = 1;
    }
    
    public virtual void Update()
    {
        UnityEngine.GameObject obj2;
        obj2 = UnityEngine.GameObject.FindGameObjectWithTag("bot");
        if (((this.spawnState == 1) && !((bool)obj2)))
        {
            this.spawnState = 2;
            this.StartCoroutine(this.RespawnBot());
        }
    }
    
    public virtual IEnumerator RespawnBot()
    {
        UnityEngine.GameObject bo;
        yield return new UnityEngine.WaitForSeconds(9f);
        bo = UnityEngine.GameObject.FindGameObjectWithTag("bot");
        if (!((bool)bo))
        {
            UnityEngine.Network.Instantiate(this.botov, this.polet.position, this.polet.rotation, 2);
        }
        yield return new UnityEngine.WaitForSeconds(1f);
        this.spawnState = 1;
    }
}
