// Stand-in for Unity's rendering, audio, animation and particle types. Nothing is drawn or
// played: the calls are accepted, and the values the scripts set are kept so they read back.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Shader : Object
	{
		/// <summary>
		/// Always gives a new shader named as asked, even for a name no shader has; Unity returns
		/// null then.
		/// </summary>
		public static Shader Find(string name) => new Shader { name = name };
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Shader shader;
		public int renderQueue;
		public Vector2 mainTextureOffset;
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public void SetColor(string prop, Color c) { props[prop] = c; if (prop == "_Color") color = c; }
		public void SetTexture(string prop, Texture t) { props[prop] = t; if (prop == "_MainTex") mainTexture = t; }
		public void SetTextureOffset(string prop, Vector2 o) { props[prop + "_ST"] = o; if (prop == "_MainTex") mainTextureOffset = o; }
		public void SetFloat(string prop, float f) => props[prop] = f;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material mat;
		public Material material { get => mat ?? (mat = new Material { name = name }); set => mat = value; }
		/// <summary>
		/// Counts only the enabled flag and the object's active state; Unity's isVisible depends on
		/// whether a camera renders it.
		/// </summary>
		public bool isVisible => enabled && gameObject.activeInHierarchy;
	}
	public class MeshRenderer : Renderer { }

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
	}
	public class MeshFilter : Component
	{
		Mesh m;
		public Mesh mesh { get => m ?? (m = new Mesh()); set => m = value; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60, farClipPlane = 1000, orthographicSize = 5;
		public Rect rect = new Rect(0, 0, 1, 1);
		/// <summary>
		/// Falls back to the first camera found when none is tagged MainCamera, where Unity gives
		/// null.
		/// </summary>
		public static Camera main => FindObjectsOfType(typeof(Camera)) is Object[] cams && cams.Length > 0
			? (Camera)System.Array.Find(cams, c => ((Camera)c).tag == "MainCamera") ?? (Camera)cams[0] : null;
		float Aspect => Screen.height == 0 ? 1 : Screen.width * rect.width / (Screen.height * rect.height);
		float TanHalf => Mathf.Sin(fieldOfView * Mathf.Deg2Rad / 2) / Mathf.Cos(fieldOfView * Mathf.Deg2Rad / 2);

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			var l = transform.InverseTransformPoint(p);
			float z = l.z == 0 ? 1e-5f : l.z;
			return new Vector3(0.5f + l.x / (z * TanHalf * Aspect) / 2, 0.5f + l.y / (z * TanHalf) / 2, l.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var v = WorldToViewportPoint(p);
			return new Vector3((rect.x + v.x * rect.width) * Screen.width, (rect.y + v.y * rect.height) * Screen.height, v.z);
		}
		public Ray ScreenPointToRay(Vector3 s)
		{
			float vx = (s.x / Screen.width - rect.x) / rect.width, vy = (s.y / Screen.height - rect.y) / rect.height;
			var far = transform.TransformPoint(new Vector3((vx - 0.5f) * 2 * TanHalf * Aspect, (vy - 0.5f) * 2 * TanHalf, 1));
			return new Ray(transform.position, far - transform.position);
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
		public Color color = Color.white;
	}

	public class AudioClip : Object { public float length = 1; }
	public class AudioSource : Behaviour
	{
		public float volume = 1, pitch = 1;
		public void Play() { }
		public void Stop() { }
		public void PlayOneShot(AudioClip c, float volumeScale) { }
		public static void PlayClipAtPoint(AudioClip c, Vector3 p) { }
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }
	public class AnimationState
	{
		public float speed = 1;
		public WrapMode wrapMode;
		public int layer;
	}
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public WrapMode wrapMode;
		/// <summary>
		/// An unknown name makes and keeps a new state; Unity returns null for a clip it lacks.
		/// </summary>
		public AnimationState this[string n] { get { if (!states.TryGetValue(n, out var s)) states[n] = s = new AnimationState(); return s; } }
		public void Play() { }
		public void Play(string n) { }
		public void CrossFade(string n) { }
		public void Blend(string n) { }
		public void Stop() { }
		public void Stop(string n) { }
	}

	public class ParticleEmitter : Component { public Vector3 localVelocity; }
	public class EllipsoidParticleEmitter : ParticleEmitter { }
	public class ParticleAnimator : Component { public float sizeGrow; }
	public class ParticleSystem : Component
	{
		public float startSpeed = 5, startLifetime = 5;
		public VelocityOverLifetimeModule velocityOverLifetime = new VelocityOverLifetimeModule();
		public ForceOverLifetimeModule forceOverLifetime = new ForceOverLifetimeModule();
		public class VelocityOverLifetimeModule { public bool enabled; }
		public class ForceOverLifetimeModule { public bool enabled; }
	}
}
