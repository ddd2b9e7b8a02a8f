// Stand-in for Unity's rendering, audio, animation and particle types. Nothing is drawn or
// played: the calls are accepted, and the values the scripts set are kept so they read back.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { public int width = 64, height = 64; }
	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
	public class RenderTexture : Texture { }
	public class Cubemap : Texture { }

	public class Shader : Object
	{
		public static Shader Find(string name) => new Shader { name = name };
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Shader shader;
		public int renderQueue;
		public Vector2 mainTextureOffset, mainTextureScale = new Vector2(1, 1);
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public Material() { }
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { color = source.color; mainTexture = source.mainTexture; shader = source.shader; }
		public void SetColor(string prop, Color c) { props[prop] = c; if (prop == "_Color") color = c; }
		public Color GetColor(string prop) => props.TryGetValue(prop, out var v) && v is Color c ? c : color;
		public void SetTexture(string prop, Texture t) { props[prop] = t; if (prop == "_MainTex") mainTexture = t; }
		public Texture GetTexture(string prop) => props.TryGetValue(prop, out var v) ? v as Texture : mainTexture;
		public void SetTextureOffset(string prop, Vector2 o) { props[prop + "_ST"] = o; if (prop == "_MainTex") mainTextureOffset = o; }
		public Vector2 GetTextureOffset(string prop) => props.TryGetValue(prop + "_ST", out var v) && v is Vector2 o ? o : Vector2.zero;
		public void SetFloat(string prop, float f) => props[prop] = f;
		public float GetFloat(string prop) => props.TryGetValue(prop, out var v) && v is float f ? f : 0;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material mat;
		public Material material { get => mat ?? (mat = new Material { name = name }); set => mat = value; }
		public Material sharedMaterial { get => material; set => material = value; }
		public Material[] materials { get => new[] { material }; set { if (value.Length > 0) mat = value[0]; } }
		public bool isVisible => enabled && gameObject.activeInHierarchy;
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }
	public class LineRenderer : Renderer
	{
		public void SetPosition(int index, Vector3 p) { }
		public void SetVertexCount(int n) { }
		public void SetWidth(float a, float b) { }
	}
	public class TrailRenderer : Renderer { public float time; }
	public class Projector : Behaviour { public Material material; }

	public class Mesh : Object
	{
		public Vector3[] vertices = new Vector3[0];
		public Vector2[] uv = new Vector2[0];
		public int[] triangles = new int[0];
		public void RecalculateNormals() { }
		public void RecalculateBounds() { }
	}
	public class MeshFilter : Component
	{
		Mesh m;
		public Mesh mesh { get => m ?? (m = new Mesh()); set => m = value; }
		public Mesh sharedMesh { get => mesh; set => mesh = value; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60, farClipPlane = 1000, nearClipPlane = 0.3f, orthographicSize = 5, depth;
		public bool orthographic;
		public Rect rect = new Rect(0, 0, 1, 1);
		public Color backgroundColor;
		public int cullingMask = -1;
		public static Camera main => FindObjectsOfType(typeof(Camera)) is Object[] cams && cams.Length > 0
			? (Camera)System.Array.Find(cams, c => ((Camera)c).tag == "MainCamera") ?? (Camera)cams[0] : null;
		public static Camera[] allCameras => System.Array.ConvertAll(FindObjectsOfType(typeof(Camera)), c => (Camera)c);
		float Aspect => Screen.height == 0 ? 1 : Screen.width * rect.width / (Screen.height * rect.height);

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			var l = transform.InverseTransformPoint(p);
			float h = Mathf.Sin(fieldOfView * Mathf.Deg2Rad / 2) / Mathf.Cos(fieldOfView * Mathf.Deg2Rad / 2);
			if (orthographic) return new Vector3(0.5f + l.x / (2 * orthographicSize * Aspect), 0.5f + l.y / (2 * orthographicSize), l.z);
			float z = l.z == 0 ? 1e-5f : l.z;
			return new Vector3(0.5f + l.x / (z * h * Aspect) / 2, 0.5f + l.y / (z * h) / 2, l.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var v = WorldToViewportPoint(p);
			return new Vector3((rect.x + v.x * rect.width) * Screen.width, (rect.y + v.y * rect.height) * Screen.height, v.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			float h = Mathf.Sin(fieldOfView * Mathf.Deg2Rad / 2) / Mathf.Cos(fieldOfView * Mathf.Deg2Rad / 2);
			return transform.TransformPoint(new Vector3((v.x - 0.5f) * 2 * v.z * h * Aspect, (v.y - 0.5f) * 2 * v.z * h, v.z));
		}
		public Vector3 ScreenToWorldPoint(Vector3 s) =>
			ViewportToWorldPoint(new Vector3((s.x / Screen.width - rect.x) / rect.width, (s.y / Screen.height - rect.y) / rect.height, s.z));
		public Ray ScreenPointToRay(Vector3 s)
		{
			var far = ScreenToWorldPoint(new Vector3(s.x, s.y, 1));
			return new Ray(transform.position, far - transform.position);
		}
	}

	public enum LightType { Spot, Directional, Point }
	public class Light : Behaviour
	{
		public float intensity = 1, range = 10, spotAngle = 30;
		public Color color = Color.white;
		public LightType type;
	}
	public class LensFlare : Behaviour { public float brightness; }
	public class Skybox : Behaviour { public Material material; }
	public class Flare : Object { }

	public class AudioClip : Object { public float length = 1; }
	public class AudioListener : Behaviour { public static float volume = 1; }
	public class AudioSource : Behaviour
	{
		public float volume = 1, pitch = 1;
		public AudioClip clip;
		public bool loop, mute, playOnAwake = true;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Play(ulong delay) => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void Pause() => isPlaying = false;
		public void PlayOneShot(AudioClip c) { }
		public void PlayOneShot(AudioClip c, float volumeScale) { }
		public static void PlayClipAtPoint(AudioClip c, Vector3 p) { }
		public static void PlayClipAtPoint(AudioClip c, Vector3 p, float volume) { }
	}

	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum PlayMode { StopSameLayer, StopAll }
	public class AnimationClip : Object { public float length = 1; }
	public class AnimationState
	{
		public float speed = 1, time, weight, length = 1;
		public WrapMode wrapMode;
		public int layer;
		public bool enabled;
		public string name;
	}
	public class Animation : Behaviour, System.Collections.IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public WrapMode wrapMode;
		public AnimationClip clip;
		public bool playAutomatically = true;
		public string Playing { get; private set; }
		public AnimationState this[string n] { get { if (!states.TryGetValue(n, out var s)) states[n] = s = new AnimationState { name = n }; return s; } }
		public System.Collections.IEnumerator GetEnumerator() => states.Values.GetEnumerator();
		public bool isPlaying => Playing != null;
		public bool IsPlaying(string n) => Playing == n;
		public bool Play() { Playing = clip?.name ?? ""; return true; }
		public bool Play(string n) { Playing = n; return true; }
		public bool Play(string n, PlayMode mode) { Playing = n; return true; }
		public void CrossFade(string n) => Playing = n;
		public void CrossFade(string n, float fade) => Playing = n;
		public void Blend(string n) { }
		public void Blend(string n, float weight) { }
		public void Blend(string n, float weight, float fade) { }
		public void Stop() => Playing = null;
		public void Stop(string n) { if (Playing == n) Playing = null; }
		public void Rewind() { }
		public void Sample() { }
	}
	public class Animator : Behaviour
	{
		public float speed = 1;
		public void SetBool(string n, bool v) { }
		public void SetFloat(string n, float v) { }
		public void SetTrigger(string n) { }
		public void Play(string n) { }
	}

	public struct Particle { public Vector3 position, velocity; public float size, energy; public Color color; }
	public class ParticleEmitter : Component
	{
		public bool emit = true, enabled = true;
		public Vector3 localVelocity, worldVelocity, rndVelocity;
		public float minSize, maxSize, minEnergy, maxEnergy, minEmission, maxEmission;
		public Particle[] particles = new Particle[0];
		public void Emit() { }
		public void Emit(int count) { }
		public void ClearParticles() { }
	}
	public class EllipsoidParticleEmitter : ParticleEmitter { }
	public class ParticleAnimator : Component { public float sizeGrow; public bool autodestruct; }
	public class ParticleRenderer : Renderer { }
	public class ParticleSystem : Component
	{
		public float startSpeed = 5, startLifetime = 5, startSize = 1, emissionRate = 10, playbackSpeed = 1;
		public Color startColor = Color.white;
		public bool loop = true, enableEmission = true;
		public bool isPlaying { get; private set; } = true;
		public VelocityOverLifetimeModule velocityOverLifetime = new VelocityOverLifetimeModule();
		public ForceOverLifetimeModule forceOverLifetime = new ForceOverLifetimeModule();
		public EmissionModule emission = new EmissionModule();
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void Emit(int count) { }
		public void Clear() { }
		public class VelocityOverLifetimeModule { public bool enabled; }
		public class ForceOverLifetimeModule { public bool enabled; }
		public class EmissionModule { public bool enabled = true; }
	}
}
