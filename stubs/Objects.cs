// Stand-in for the Unity engine's object model (not Unity's code): objects, components,
// transforms, behaviours and coroutines, with only the members that the scripts, the input class
// and the host call, in the old forms the scripts use. The player loop is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		internal virtual bool dead
		{
			get { return destroyed; }
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Engine.Destroy(obj as GameObject ?? ((Component)obj).gameObject);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}

		// As in the engine, a destroyed object compares equal to null.
		public static bool operator ==(Object x, Object y)
		{
			bool xNull = (object)x == null || x.dead;
			bool yNull = (object)y == null || y.dead;
			return xNull || yNull ? xNull && yNull : ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public override bool Equals(object other)
		{
			return base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public enum SendMessageOptions
	{
		RequireReceiver,
		DontRequireReceiver
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		internal bool doomed;

		internal bool kept;

		private bool active = true;

		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.owner = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T found)
				{
					return found;
				}
			}
			return null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in components)
			{
				if (c is T t)
				{
					found.Add(t);
				}
			}
			return found.ToArray();
		}

		/// <summary>Awake runs at once when the object is active.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.owner = this;
			components.Add(c);
			if (c is MonoBehaviour b)
			{
				Engine.behaviours.Add(b);
				if (activeInHierarchy)
				{
					Engine.Awake(b);
				}
			}
			return c;
		}

		/// <summary>Calls the method on every MonoBehaviour of the object, private ones included.</summary>
		public void SendMessage(string methodName, SendMessageOptions options)
		{
			if (!Engine.Send(this, methodName, null) && options == SendMessageOptions.RequireReceiver)
			{
				Engine.Print("SendMessage " + methodName + " has no receiver on " + name);
			}
		}

		/// <summary>Active objects only, at any depth; a name with '/' is a path of parents.</summary>
		public static GameObject Find(string name)
		{
			return Engine.objects.Find(go => go.activeInHierarchy && Matches(go, name));
		}

		internal static bool Matches(GameObject go, string path)
		{
			string[] names = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
			Transform t = go.transform;
			for (int i = names.Length - 1; i >= 0; i--)
			{
				if (t == null || t.name != names[i])
				{
					return false;
				}
				t = t.parent;
			}
			return names.Length > 0 && (!path.StartsWith("/") || t == null);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.FindAll(go => go.activeInHierarchy && go.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject owner;

		public GameObject gameObject
		{
			get { return owner; }
		}

		public Transform transform
		{
			get { return owner.transform; }
		}

		public override string name
		{
			get { return owner.name; }
			set { owner.name = value; }
		}

		public string tag
		{
			get { return owner.tag; }
		}

		internal override bool dead
		{
			get { return owner.destroyed; }
		}

		public Rigidbody2D rigidbody2D
		{
			get { return GetComponent<Rigidbody2D>(); }
		}

		public Collider2D collider2D
		{
			get { return GetComponent<Collider2D>(); }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return owner.GetComponent<T>();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return owner.GetComponents<T>();
		}
	}

	/// <summary>Positions are in the world; a child moves with its parent (translation only).</summary>
	public class Transform : Component
	{
		internal List<Transform> children = new List<Transform>();

		private Transform parentTransform;

		public Vector3 localPosition;

		public Vector3 eulerAngles;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		internal Transform()
		{
		}

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
				position = world;
			}
		}

		/// <summary>The direction the object's y axis points, from its z rotation.</summary>
		public Vector3 up
		{
			get
			{
				double angle = eulerAngles.z * Math.PI / 180.0;
				return new Vector3((float)-Math.Sin(angle), (float)Math.Cos(angle), 0f);
			}
		}

		/// <summary>A direct child, active or not.</summary>
		public Transform FindChild(string name)
		{
			return children.Find(c => c.name == name);
		}

		public void Rotate(Vector3 eulers)
		{
			Rotate(eulers.x, eulers.y, eulers.z);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			eulerAngles = new Vector3((eulerAngles.x + xAngle) % 360f, (eulerAngles.y + yAngle) % 360f, (eulerAngles.z + zAngle) % 360f);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;

		public bool isActiveAndEnabled
		{
			get { return enabled && gameObject.activeInHierarchy; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awakened;

		internal bool started;

		/// <summary>Runs the routine at once up to its first yield, then on after each Update.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		public void StopAllCoroutines()
		{
			Engine.StopCoroutines(this);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal float until;
		internal int frame;
		internal bool done;
	}

	/// <summary>Counts scaled time.</summary>
	public sealed class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}

	internal static class Format
	{
		internal static string Number(float f)
		{
			return f.ToString("0.##", CultureInfo.InvariantCulture);
		}
	}
}
