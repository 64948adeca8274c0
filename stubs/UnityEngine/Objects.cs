// Stand-in for the Unity engine: objects, game objects, components and the script life cycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Equality follows Unity here: a destroyed object compares equal to null.
	/// </summary>
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool Dead { get { return destroyed; } }

		/// <summary>A destroyed object equals null, as in Unity.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.Dead;
			bool bNull = (object)b == null || b.Dead;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && Dead;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>Clones a game object with its children and components into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a game object can be cloned here, and the rotation argument is ignored. Unity
			// also clones a component together with its object, and it applies the rotation.
			var copy = ((GameObject)original).Clone(null, original.name + "(Clone)");
			copy.transform.localPosition = position;
			copy.AwakeTree();
			return copy;
		}

		/// <summary>
		/// The object is destroyed at once here. Unity delays Destroy until the end of the current
		/// frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj == null)
				return;
			if (obj is GameObject go)
			{
				if (go.transform.parent != null)
					go.transform.parent.children.Remove(go.transform);
				go.DestroyTree();
			}
			else
			{
				obj.destroyed = true;
				if (obj is Component c)
					c.gameObject.components.Remove(c);
			}
		}

		public static Object FindObjectOfType(Type type)
		{
			// Only live behaviours are searched. Unity also finds other components, such as a
			// Transform.
			return Engine.behaviours.FirstOrDefault(b => type.IsInstanceOfType(b) && b.Live);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool inScene = true;
		public string tag = "Untagged";
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
			Engine.held.Add(name);
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public GameObject gameObject { get { return this; } }

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			Attach(c);
			if (c is Behaviour b)
				b.TryAwake();
			return c;
		}

		void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is Behaviour b && inScene)
				Engine.behaviours.Add(b);
		}

		/// <summary>
		/// Activates or deactivates the object. Objects that leave the hierarchy stop their
		/// coroutines; objects that enter it for the first time get Awake, as in Unity.
		/// </summary>
		public void SetActive(bool value)
		{
			if (activeSelf == value)
				return;
			bool before = activeInHierarchy;
			activeSelf = value;
			if (before && !activeInHierarchy)
			{
				foreach (var b in Tree().SelectMany(g => g.components).OfType<Behaviour>())
					b.StopAllCoroutines();
			}
			else if (!before && activeInHierarchy)
				AwakeTree();
		}

		/// <summary>Sends a message to every script on this object that has it.</summary>
		public void SendMessage(string message, object value)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
				Engine.Send(b, message, value);
		}

		internal IEnumerable<GameObject> Tree()
		{
			yield return this;
			foreach (var child in transform.children.ToList())
				foreach (var g in child.gameObject.Tree())
					yield return g;
		}

		internal void AwakeTree()
		{
			foreach (var b in Tree().SelectMany(g => g.components).OfType<Behaviour>().ToList())
				b.TryAwake();
		}

		internal void DestroyTree()
		{
			foreach (var g in Tree().ToList())
			{
				g.destroyed = true;
				Engine.objects.Remove(g);
				foreach (var b in g.components.OfType<Behaviour>())
				{
					b.StopAllCoroutines();
					b.invokes.Clear();
					Engine.behaviours.Remove(b);
				}
			}
		}

		/// <summary>Takes the object and its children out of the scene, to serve as a prefab.</summary>
		public void MakePrefab()
		{
			foreach (var g in Tree())
			{
				g.inScene = false;
				Engine.objects.Remove(g);
				foreach (var b in g.components.OfType<Behaviour>())
					Engine.behaviours.Remove(b);
			}
		}

		internal GameObject Clone(Transform parent, string cloneName)
		{
			var copy = new GameObject(cloneName);
			copy.activeSelf = activeSelf;
			copy.tag = tag;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			foreach (var c in components.Where(c => !(c is Transform)))
				copy.Attach(c.Copy());
			foreach (var child in transform.children)
				child.gameObject.Clone(copy.transform, child.gameObject.name);
			return copy;
		}

		/// <summary>
		/// Finds an object active in the hierarchy by name or path ("Lines/Line_0"). A name the
		/// scene never held gets a new blank object, standing for the scene's art.
		/// </summary>
		public static GameObject Find(string name)
		{
			// Unity returns null for a name it cannot find, rather than making a new object.
			var path = name.Split('/');
			var matches = Engine.objects.Where(g => Matches(g, path)).ToList();
			var found = matches.FirstOrDefault(g => g.activeInHierarchy);
			if (found != null || matches.Count > 0 || Engine.held.Contains(name))
				return found;
			Engine.held.Add(name);
			Transform parent = null;
			for (int i = 0; i < path.Length; i++)
			{
				var next = parent == null ? null : parent.children.FirstOrDefault(t => t.gameObject.name == path[i]);
				if (next == null && i < path.Length - 1 && parent == null)
					next = Engine.objects.FirstOrDefault(g => g.name == path[i])?.transform;
				if (next == null)
				{
					next = new GameObject(path[i]).transform;
					next.parent = parent;
				}
				parent = next;
			}
			return parent.gameObject;
		}

		static bool Matches(GameObject g, string[] path)
		{
			var t = g.transform;
			for (int i = path.Length - 1; i >= 0; i--, t = t.parent)
			{
				if (t == null || t.gameObject.name != path[i])
					return false;
			}
			return true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool Dead { get { return destroyed || gameObject.destroyed; } }

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider collider { get { return gameObject.collider; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Animation animation { get { return gameObject.animation; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component Copy()
		{
			// A shallow copy keeps its references to the original's objects. Unity's Instantiate
			// remaps references inside the cloned hierarchy to the copies.
			return (Component)MemberwiseClone();
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		/// <summary>World position: the parents' positions added up.</summary>
		public Vector3 position
		{
			// Parent scale and rotation are ignored and there is no setter, unlike Unity's
			// Transform.position.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
		}

		/// <summary>Setting the parent keeps the world position, as in Unity.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				var world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				localPosition = value == null ? world : world - value.position;
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool awoken, started;
		internal List<Routine> routines = new List<Routine>();
		internal List<Invocation> invokes = new List<Invocation>();

		internal bool Live { get { return !Dead && enabled && gameObject.inScene && gameObject.activeInHierarchy; } }

		internal void TryAwake()
		{
			if (awoken || !Engine.loaded || !gameObject.inScene || Dead || !gameObject.activeInHierarchy)
				return;
			awoken = true;
			Engine.Send(this, "Awake");
		}

		internal override Component Copy()
		{
			var b = (Behaviour)base.Copy();
			b.awoken = b.started = false;
			b.routines = new List<Routine>();
			b.invokes = new List<Invocation>();
			return b;
		}

		internal void StopAllCoroutines()
		{
			foreach (var r in routines)
				r.stopped = true;
			routines.Clear();
		}

		internal void RunInvokes()
		{
			foreach (var inv in invokes.ToList())
			{
				while (!Dead && invokes.Contains(inv) && Time.time >= inv.next)
				{
					inv.next += inv.rate;
					Engine.Send(this, inv.method);
				}
			}
		}

		internal void RunRoutines()
		{
			foreach (var r in routines.ToList())
			{
				if (!r.stopped && r.Due())
					r.Advance();
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (!gameObject.activeInHierarchy)
			{
				Debug.Log("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			var r = new Routine { owner = this, body = routine };
			routines.Add(r);
			r.Advance();
			return r;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Engine.Method(GetType(), methodName).Invoke(this, null));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add(new Invocation { method = methodName, next = Time.time + Math.Max(time, 1e-6f), rate = Math.Max(repeatRate, 1e-4f) });
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class Coroutine
	{
	}

	/// <summary>A running coroutine: resumed when its yield is due, stopped with its object.</summary>
	internal class Routine : Coroutine
	{
		internal Behaviour owner;
		internal IEnumerator body;
		internal bool stopped;
		int yieldFrame;
		float until;

		internal bool Due()
		{
			if (Engine.frame <= yieldFrame)
				return false;
			if (body.Current is WWW www)
				return www.isDone;
			// Any other yielded value, a Coroutine included, resumes on the next frame. Unity
			// waits for a yielded coroutine to finish.
			return Time.time >= until;
		}

		internal void Advance()
		{
			bool more;
			try
			{
				more = body.MoveNext();
			}
			catch (Exception e)
			{
				Engine.Report(e);
				more = false;
			}
			if (!more)
			{
				stopped = true;
				owner.routines.Remove(this);
				return;
			}
			yieldFrame = Engine.frame;
			until = body.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
		}
	}

	internal class Invocation
	{
		internal string method;
		internal float next;
		internal float rate;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
