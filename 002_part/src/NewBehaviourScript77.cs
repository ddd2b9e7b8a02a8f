/*
 * Spawns one clone at this object's position whenever no objects tagged klon exist, but only in
 * single player or when the stored rang is below 3. Start picks the prefab from the avion pref and
 * stores a random name index. Update sends ro, and SpawnInProgress blocks further requests until
 * ro finishes.
 */
using System;
using UnityEngine;
[Serializable]
public class NewBehaviourScript77 : MonoBehaviour
{
    public Transform DefaultClone;
    public Transform avisr;
    public Transform clon;
    public int SpawnInProgress;
    public int SpawnerEnabled;
    public int SpawnerActive;
    public GameObject ReserveObject;

    public NewBehaviourScript77 ()
    {
        this.SpawnerEnabled = 1;
    }

    public virtual void Start ()
    {
        // The int overload of Range excludes its upper bound, so imenep ends up between 0 and 19.
        var nameIndex = UnityEngine.Random.Range(0, 20);
        PlayerPrefs.SetInt("imenep", nameIndex);
        if (PlayerPrefs.GetInt("avion") == 0)
            this.clon = this.DefaultClone;
        else
            this.clon = this.avisr;
        if (PlayerPrefs.GetInt("singl") == 1)
            this.SpawnerActive = 1;
        if (PlayerPrefs.GetInt("rang") < 3)
            this.SpawnerActive = 1;
    }
    public virtual void Update ()
    {
        if (this.SpawnerActive == 0)
            return;
        GameObject[] clones = GameObject.FindGameObjectsWithTag("klon");
        if (clones.Length < 1 && this.SpawnInProgress == 0 && this.SpawnerActive == 1)
        {
            this.SendMessage("ro");
            this.SpawnInProgress = 1;
        }
    }
    public virtual System.Collections.IEnumerator ro ()
    {
        // The float Range gives a pause of 3 to 12 seconds. SpawnInProgress then stays 1 until 3
        // seconds after the spawn, so the next cycle cannot start sooner than that.
        var delay = UnityEngine.Random.Range(3f, 12f);
        yield return new WaitForSeconds(delay);
        Instantiate(this.clon, this.transform.position, this.transform.rotation);
        yield return new WaitForSeconds(3f);
        this.SpawnInProgress = 0;
    }
}
