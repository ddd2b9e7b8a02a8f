/*
 * Flies a locally simulated craft that yaws and pitches randomly. Start picks its name from Names
 * using a stored index, randomizes SpinSpeed, and finds FarTarget by tag if unset. Update applies
 * a random drift rate chosen once, adds a stronger turn above 8000, and fires one local missile
 * when farther than 20500 from FarTarget. Any collision replaces it with an explosion.
 */
using System;
using UnityEngine;

[Serializable]
public class zemljaclonoro : MonoBehaviour
{
    public Transform ExplosionPrefab;

    public Transform staklo;

    public GameObject AirborneObject;

    public Transform upozorenje;

    public Transform upozor;

    public GameObject FarTarget;

    public Transform raketa;

    public GameObject RocketMarker;

    public float SpinSpeed;

    public float RollAmount;

    public Int32 prom;

    public float prom1;

    public string[] Names;

    private int launched;

    public bool getUserInput;

    public zemljaclonoro()
    {
        this.SpinSpeed = 2f;
        this.RollAmount = 1f;
        this.prom1 = 3f;
        this.getUserInput = true;
    }

    public virtual void Start()
    {
        // Each pass assigns the same stored index, so the result equals one assignment. That index
        // must be valid for Names, and an empty Names leaves the name unchanged.
        for (var i = 0; i < this.Names.Length; ++i)
        {
            var pr = PlayerPrefs.GetInt("imenep");
            this.name = this.Names[pr];
        }

        this.SpinSpeed = UnityEngine.Random.Range(1f, 4f);
        if (!this.FarTarget)
            this.FarTarget =
                GameObject.FindGameObjectWithTag("udalj");
    }

    public virtual void Update()
    {
        // prom ensures RollAmount is drawn only once, between -5 and 5.
        if (this.prom == 0)
        {
            this.RollAmount = UnityEngine.Random.Range(-5f, 5f);
            this.prom = 1;
        }

        // With RollAmount 2, the turn is -2.2 degrees per second on x and -9.2 on y.
        this.transform.Rotate(-1.1f * this.RollAmount * Time.deltaTime,
            -4.6f * this.RollAmount * Time.deltaTime, 0);
        // Above 8000, an extra turn scaled by SpinSpeed (1 to 4) is added.
        if (!(this.transform.position.y <= 8000))
            this.transform.Rotate(-10 * this.SpinSpeed * Time.deltaTime, 5 * 
                this.SpinSpeed * Time.deltaTime, 0);
        if (!this.FarTarget)
            return;
        // launched multiplies the yaw, so there is no yaw turn until the missile is fired and 20
        // degrees per second after.
        if (!((this.transform.position - this.FarTarget.transform.position)
            .magnitude <= 18500))
            this.transform.Rotate(-2 * Time.deltaTime, 20 * this.launched *
                Time.deltaTime, 0);
        if (this.launched == 0)
            if (!((this.transform.position - this.FarTarget.transform
                .position).magnitude <= 20500))
            {
                // Unlike the networked variants, the missile here is created only locally, at
                // RocketMarker's position.
                var raktt = (Transform)Instantiate(this.raketa,
                    this.RocketMarker.transform.position, this.transform.rotation);
                this.SendMessage("po");
                this.launched = 1;
            }
    }

    /// <summary>
    /// This has no getUserInput check, so any collision destroys the craft.
    /// </summary>
    public virtual void OnCollisionEnter()
    {
        var eksplozija = (Transform)Instantiate(this.ExplosionPrefab,
            this.transform.position, this.transform.rotation);
        Destroy(this.gameObject);
    }
}
