// Stand-in for the Unity engine: values, assets and the built-in components the game uses.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		internal float this[int axis] { get { return axis == 0 ? x : axis == 1 ? y : z; } }

		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
		public Color color = new Color(1f, 1f, 1f, 1f);
		public Texture mainTexture;

		internal Material Copy() { return (Material)MemberwiseClone(); }
	}

	public class Renderer : Component
	{
		Material own;

		public Material material
		{
			get { return own ?? (own = new Material { name = gameObject.name }); }
			set { own = value; }
		}

		internal override Component Copy()
		{
			var r = (Renderer)base.Copy();
			r.own = own?.Copy();
			return r;
		}
	}

	/// <summary>An axis-aligned box: its centre is the object's world position, its size set by the scene.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 size = new Vector3(1f, 1f, 1f);

		internal bool Overlaps(Collider other)
		{
			var a = transform.position;
			var b = other.transform.position;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(a[i] - b[i]) >= (size[i] + other.size[i]) / 2)
					return false;
			}
			return true;
		}

		/// <summary>Distance along the ray to the box, or -1 when the ray misses it.</summary>
		internal float Hit(Ray ray, float maxDistance)
		{
			float near = 0, far = maxDistance;
			var c = transform.position;
			for (int i = 0; i < 3; i++)
			{
				float o = ray.origin[i], d = ray.direction[i], lo = c[i] - size[i] / 2, hi = c[i] + size[i] / 2;
				if (Math.Abs(d) < 1e-9f)
				{
					if (o < lo || o > hi)
						return -1;
					continue;
				}
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far)
					return -1;
			}
			return near;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>Hits the nearest active, enabled box on the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			foreach (var c in Engine.LiveColliders())
			{
				float t = c.Hit(ray, distance);
				if (t >= 0 && t < hitInfo.distance)
					hitInfo = new RaycastHit { collider = c, distance = t };
			}
			return hitInfo.collider != null;
		}
	}

	/// <summary>Looks straight into the scene: screen x,y are world x,y.</summary>
	public class Camera : Behaviour
	{
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0f, 0f, 1f));
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake;
		public bool mute;
		public bool isPlaying { get; private set; }
		/// <summary>The clips played with PlayOneShot, in order.</summary>
		public List<AudioClip> shots = new List<AudioClip>();

		void Awake() { if (playOnAwake) Play(); }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { shots.Add(clip); }
	}

	public class AnimationState
	{
		public float speed = 1f;
		/// <summary>The clip's length at speed 1, a stand-in value.</summary>
		public float length = 1f;
		/// <summary>A message sent to the object's scripts when the clip ends, as an animation event.</summary>
		public string endEvent;
		internal float time;
		internal bool playing;
	}

	/// <summary>Plays named clips for their length divided by their speed; <see cref="clip"/> plays when the object wakes.</summary>
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string clip;

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s))
					states[name] = s = new AnimationState();
				return s;
			}
		}

		public bool Play(string name)
		{
			var s = this[name];
			s.time = 0;
			s.playing = true;
			return true;
		}

		public void Stop(string name) { this[name].playing = false; }

		public bool IsPlaying(string name) { return states.ContainsKey(name) && states[name].playing; }

		void Awake()
		{
			if (clip != null)
				Play(clip);
		}

		void Update()
		{
			foreach (var s in states.Values.Where(s => s.playing).ToList())
			{
				s.time += Time.deltaTime * Math.Abs(s.speed);
				if (s.time < s.length)
					continue;
				s.playing = false;
				if (s.endEvent != null)
					gameObject.SendMessage(s.endEvent, null);
			}
		}

		internal override Component Copy()
		{
			var a = (Animation)base.Copy();
			a.states = states.ToDictionary(p => p.Key, p => new AnimationState { speed = p.Value.speed, length = p.Value.length, endEvent = p.Value.endEvent });
			return a;
		}
	}
}
