/*
 * Steers the player craft on Android from the accelerometer, or from smoothed input axes once they
 * move, when the "vreal" preference is 1. Start reads the preferences, waits three seconds, then
 * activates radra and avio and turns on the gyroscope if the device has one. Each frame, Update
 * pitches and rolls RotatingBody toward targets built from squared, capped tilt values. It yaws
 * this object by the turn input and sets the engine sound pitch. When the gyroscope is on, it can
 * add extra yaw from it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SteeringController : MonoBehaviour
{
	public float speed = 440f;

	public float gore = 1700f;

	public Transform RotatingBody;

	public float damping = 6f;

	public float HorizontalSpeed = 12f;

	private int pitchSign;

	private int yawSign;

	public int Mode;

	public GameObject radra;

	public GameObject avio;

	public string TargetName;

	public int inv = 1;

	public int vreal;

	public float vgor;

	public float accelZ;

	public float baseAccelZ;

	public float initialAccelY = -1f;

	public float lastAccelY = -1f;

	public float accelZAlt;

	public int gearMode;

	public float cvreal;

	public int inputActive;

	public float tiltAmount;

	public float steerInput;

	public int gyroMode;

	public float girka;

	public float girky;

	public float giry = 10f;

	public int girplus;

	public float tims = 0f;

	public float smoothedInputX;

	public float smoothedInputY;

	public Quaternion currentHealth;

	public bool getUserInput = true;

	public virtual void SetEnableUserInput(bool enableInput)
	{
		getUserInput = enableInput;
	}

	public virtual void Awake()
	{
	}

	public virtual IEnumerator Start()
	{
		// With vreal 1, axis input can take over from the tilt sensor in Update.
		vreal = PlayerPrefs.GetInt("vreal");
		if (vreal == 1)
		{
			cvreal = 0.25f;
		}
		if (PlayerPrefs.GetInt("inverse") == 1)
		{
			inv = -1;
		}
		// Integer arithmetic maps the CONTROLES setting: 1 gives gore 1400 and speed 280, and 7
		// gives 1800 and 460. A missing key reads as 0, which gives 1400 - 66 = 1334 and 250.
		gore = 1400 + 400 * (PlayerPrefs.GetInt("CONTROLES") - 1) / 6;
		speed = 280 + 180 * (PlayerPrefs.GetInt("CONTROLES") - 1) / 6;
		yield return new WaitForSeconds(3);
		radra.active = true;
		avio.active = true;
		// gyroMode 5 switches on the gyroscope yaw block at the end of Update; tims starts its
		// three-second reset window.
		if (SystemInfo.supportsGyroscope)
		{
			gyroMode = 5;
			girka = 0f;
			Input.gyro.enabled = true;
			tims = Time.time;
		}
		yield break;
	}

	public virtual void Update()
	{
		currentHealth = transform.rotation;
		if (getUserInput)
		{
			if (Application.platform == RuntimePlatform.Android)
			{
				if (vreal == 1)
				{
					float horizontalAxis = Input.GetAxis("Horizontal");
					float verticalAxis = Input.GetAxis("Vertical");
					smoothedInputX = Mathf.Lerp(smoothedInputX, horizontalAxis, 2f * Time.deltaTime);
					smoothedInputY = Mathf.Lerp(smoothedInputY, verticalAxis, 2f * Time.deltaTime);
					// inputActive latches to 1 on the first nonzero smoothed axis and is never
					// cleared, so tilt control does not return.
					if ((smoothedInputY != 0f || smoothedInputX != 0f) && inputActive == 0)
					{
						inputActive = 1;
					}
				}
				else
				{
					smoothedInputY = 0f;
					smoothedInputX = 0f;
				}
				accelZ = Input.acceleration.z;
				float y = Input.acceleration.y;
				float x = Input.acceleration.x;
				// The first time the x and y readings together exceed 0.985, the device is held
				// roughly upright. The z value at that moment becomes the zero point for pitch. It
				// is captured only while baseAccelZ is still 0.
				if (Mathf.Abs(y) + Mathf.Abs(x) > 0.985f && baseAccelZ == 0f)
				{
					lastAccelY = y;
					baseAccelZ = accelZ;
				}
				if (inputActive == 0)
				{
					tiltAmount = -baseAccelZ + accelZ;
				}
				else
				{
					tiltAmount = -smoothedInputX / 2f;
				}
				float turn;
				if (inputActive == 0)
				{
					turn = Input.acceleration.x;
				}
				else
				{
					turn = -smoothedInputY / 2f;
				}
				if (tiltAmount > 0f)
				{
					pitchSign = -1;
				}
				else
				{
					pitchSign = 1;
				}
				// The cap limits the pitch target to gore * 0.048; for gore 1400 that is 67.2
				// degrees.
				float tiltSquared = tiltAmount * tiltAmount;
				if (tiltSquared > 0.048f)
				{
					tiltSquared = 0.048f;
				}
				steerInput = -turn;
				if (steerInput > 0f)
				{
					yawSign = 1;
				}
				else
				{
					yawSign = -1;
				}
				float steerSquared = steerInput * steerInput;
				if (steerSquared > 0.1f)
				{
					steerSquared = 0.1f;
				}
				// With avion 0, pitch ranges from 0.8 up to 0.8 + 0.72 + 1.0 = 2.52. Otherwise it
				// ranges from 0.4 up to 0.596.
				if (PlayerPrefs.GetInt("avion") == 0)
				{
					GetComponent<AudioSource>().pitch = 0.8f + tiltSquared * 15f + steerSquared * 10f;
				}
				else
				{
					GetComponent<AudioSource>().pitch = 0.4f + tiltSquared * 2f + steerSquared;
				}
				// inv flips the pitch direction, and pitchSign restores the sign that squaring
				// removed.
				float angle = Mathf.LerpAngle(RotatingBody.eulerAngles.x, inv * gore * tiltSquared * pitchSign, Time.deltaTime * damping);
				Vector3 eulerAngles = RotatingBody.eulerAngles;
				eulerAngles.x = angle;
				RotatingBody.eulerAngles = eulerAngles;
				// Roll reaches the 70-degree clamp once steerInput passes about 0.41.
				float roll = 170f * steerInput;
				roll = Mathf.Clamp(roll, -70f, 70f);
				angle = Mathf.LerpAngle(RotatingBody.eulerAngles.z, roll, 2f * Time.deltaTime * damping);
				eulerAngles = RotatingBody.eulerAngles;
				eulerAngles.z = angle;
				RotatingBody.eulerAngles = eulerAngles;
				// Scaling by deltaTime makes speed a yaw rate in degrees per second per unit of
				// turn.
				turn *= Time.deltaTime;
				transform.Rotate(0f, speed * turn, 0f);
				if (gyroMode == 5)
				{
					// girky is the sum before the latest sample, and girka is the same sum with it
					// added, as long as both start equal. So the extra yaw applies only while the
					// newest rate pushes the running sum further from zero. Both sums are reset
					// every three seconds.
					girka += Input.gyro.rotationRateUnbiased.y;
					if (Mathf.Abs(girka) > Mathf.Abs(girky))
					{
						transform.Rotate(0f, Input.gyro.rotationRateUnbiased.y * giry * Time.deltaTime, 0f);
					}
					girky += Input.gyro.rotationRateUnbiased.y;
					if (Time.time > this.tims + 3f)
					{
						this.tims = Time.time;
						this.girka = 0f;
						this.girky = 0f;
					}
				}
			}
		}
	}

	public virtual IEnumerator EnableGyroAfterDelay()
	{
		yield return new WaitForSeconds(1);
		// Setting girka to 1 puts the two gyro sums out of step, which changes the comparison
		// above.
		girka = 1f;
		yield break;
	}
}
