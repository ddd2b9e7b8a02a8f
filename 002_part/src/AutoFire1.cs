/*
 * Aims at the first object found with the tag in trag and fires automatically whenever it is
 * within MaxRange of OwnTransform. Each frame the target is refreshed, which sets firing and the
 * light object svetl. While firing, bullets are spawned at frequency shots per second with a
 * random cone spread. The PerFrameRaycast hit places an impact object, applies damage and sets the
 * bullet's travel distance.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(PerFrameRaycast))]
public class AutoFire1 : MonoBehaviour {
    public Transform udar;
    public GameObject svetl;
    public Joystick rotateJoystick;
    public Vector2 rotationSpeed = new Vector2(50, 25);
    public GameObject bulletPrefab;
    public Transform spawnPoint;
    public float frequency = 10;
    public float coneAngle = 1.5f;
    public bool firing;
    public float damagePerSecond = 20f;
    public float forcePerSecond = 20f;
    public float hitSoundVolume = 0.5f;
    public string trag;
    public GameObject muzzleFlashFront;
    /// <summary>
    /// Starting at -1 lets the first shot fire at once, since with frequency 10 the check needs
    /// Time.time above -0.9.
    /// </summary>
    private float lastFireTime = -1;
    private PerFrameRaycast raycast;
    public float MaxRange = 500f;
    public Transform OwnTransform;
    public Transform Target;
    public void Awake() {
        muzzleFlashFront.active = false;
        raycast = GetComponent<PerFrameRaycast>();
        if (spawnPoint == null) {
            spawnPoint = transform;
        }
    }
    public void Update() {
        if (GameObject.FindGameObjectWithTag(trag)) {
            Target = GameObject.FindGameObjectWithTag(trag).transform;
        }
        // With no target ever found, firing keeps whatever value it already has. Target also keeps
        // its last value when no tagged object exists this frame.
        if (Target) {
            if ((OwnTransform.position - Target.position).magnitude < MaxRange) {
                svetl.active = true;
                firing = true;
            }
            else {
                svetl.active = false;
                firing = false;


                if (GetComponent<AudioSource>()) GetComponent<AudioSource>().Stop();
            }
        }
        if (firing) {
            // 1 / frequency is the gap between shots; with frequency 10 that is 0.1 seconds.
            if (Time.time > lastFireTime + 1 / frequency) {
                // Pitch and yaw each get a random offset within plus or minus coneAngle degrees;
                // with 1.5 that is up to 1.5 degrees either way.
                Quaternion quat = Quaternion.Euler(Random.Range(-coneAngle, coneAngle), Random.Range(-coneAngle, coneAngle), 0);
                GameObject bullet= Spawner.Spawn(bulletPrefab, spawnPoint.position, spawnPoint.rotation * quat) as GameObject;
                var simpleBullet=bullet.GetComponent<SimpleBullet>();
                lastFireTime = Time.time;
                var hitInfo = raycast.GetHitInfo();
                if (hitInfo.transform) {
                    var hitObject = Instantiate(udar);
                    hitObject.position = hitInfo.point;
                    var health = hitInfo.transform.GetComponent<Health>();
                    // Damage per shot is damagePerSecond / frequency, so 20 / 10 gives 2 per shot
                    // and 20 over a full second of fire.
                    if (health) health.OnDamager(damagePerSecond / frequency);
                    simpleBullet.dist=hitInfo.distance;
                }
                else simpleBullet.dist=3000;
            }
        }
    }
}
