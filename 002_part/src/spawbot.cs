/*
 * Spends a rank-based budget on randomly placed networked ships, then keeps one bot present. Start
 * derives the budget from the stored rank. SpawnShips makes 20 placement attempts on a grid around
 * this object and sets spawnState to 1, which lets Update start RespawnBot when no object tagged
 * "bot" exists.
 */
using System;
using System.Collections;
using UnityEngine;
[Serializable]
public class spawbot : MonoBehaviour
{
    public Transform[] brodoviav;
    
    public int[] cene;
    
    public int[] limiti;
    
    public int rank;
    
    public float timer;
    
    public Transform botov;
    
    public int spawnCount;
    
    public int limit;
    
    public int spawnState;
    
    public Transform polet;
    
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
        this.rank = PlayerPrefs.GetInt("rank");
        this.limsingl = this.limsingl + 0.1f * this.rank;
        // Each rank adds 10 percent: rank 2 gives a factor of 1.2, so a limiti entry of 1000
        // becomes a budget of 1200; the stored rank must be a valid limiti index.
        this.limit = (int)(this.limiti[this.rank]*this.limsingl);
    }
    
    public virtual void SpawnShips()
    {
        int i;
        int shipIndex;
        int column;
        int row;
        for (i = 0; i < 20; i = i + 1)
        {
            this.spawnCount = this.spawnCount + 1;
            shipIndex = UnityEngine.Random.Range(0, 8);
            column = UnityEngine.Random.Range(-16, 16);
            row = UnityEngine.Random.Range(-18, 2);
            if (this.cene[shipIndex] <= this.limit)
            {
                // Columns -2 to 2 are skipped, and a ship is placed only if its price fits the
                // remaining budget; column 5 and row -3 at scal 1 give an offset of (4000, 0,
                // -2100).
                if (column < -2 || column > 2)
                {
                    this.limit = this.limit - this.cene[shipIndex];
                    UnityEngine.Object ship = Network.Instantiate(this.brodoviav[shipIndex], base.transform.position + new Vector3(800 * column, 0, 700 * row)*this.scal, this.brodoviav[shipIndex].rotation, 3);
                    ship.name = this.brodoviav[shipIndex].name + this.spawnCount.ToString("f0");
                }
            }
        }
        this.spawnState = 1;
    }
    
    public virtual void Update()
    {
        GameObject bot = GameObject.FindGameObjectWithTag("bot");
        if (this.spawnState == 1 && !bot)
        {
            // Moving to state 2 first stops later frames from starting a second coroutine while
            // this one waits.
            this.spawnState = 2;
            this.StartCoroutine(this.RespawnBot());
        }
    }
    
    public virtual IEnumerator RespawnBot()
    {
        yield return new WaitForSeconds(9f);
        if (!GameObject.FindGameObjectWithTag("bot"))
        {
            Network.Instantiate(this.botov, this.polet.position, this.polet.rotation, 2);
        }
        yield return new WaitForSeconds(1f);
        this.spawnState = 1;
    }
}
