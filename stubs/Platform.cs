// Stand-in for the rest of the Unity engine that the scripts, the input class and the host call
// (not Unity's code): time, prefs, input, screen, application, camera, animator, particles. What a
// player would see (a URL opened, a page call, fullscreen, an animation state) is printed.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		public static float deltaTime;

		public static float fixedDeltaTime = 0.02f;
	}

	/// <summary>The engine's in-memory store.</summary>
	public static class PlayerPrefs
	{
		private static SortedDictionary<string, int> ints = new SortedDictionary<string, int>(System.StringComparer.Ordinal);

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}

		/// <summary>Every key with its value, for the host's prefs command.</summary>
		public static IEnumerable<KeyValuePair<string, int>> All
		{
			get { return ints; }
		}
	}

	public enum KeyCode
	{
		A,
		D,
		W,
		UpArrow,
		LeftArrow,
		RightArrow
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public int fingerId;

		public Vector2 position;

		public TouchPhase phase;
	}

	/// <summary>Keys, the mouse and touches, as the host sets them; a press or release counts for one frame.</summary>
	public static class Input
	{
		private static HashSet<KeyCode> held = new HashSet<KeyCode>();

		private static HashSet<KeyCode> released = new HashSet<KeyCode>();

		private static List<Touch> touches = new List<Touch>();

		private static bool mouseDown;

		private static bool mouseUp;

		public static Vector3 mousePosition { get; private set; }

		public static int touchCount
		{
			get { return touches.Count; }
		}

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return released.Contains(key);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && mouseUp;
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static void SetKey(KeyCode key, bool down)
		{
			if (down)
			{
				held.Add(key);
			}
			else if (held.Remove(key))
			{
				released.Add(key);
			}
		}

		public static void SetMouse(Vector3 position, bool down)
		{
			mousePosition = position;
			mouseDown = down;
			mouseUp = !down;
		}

		/// <summary>A finger put down or lifted at a screen point.</summary>
		public static void SetTouch(int fingerId, Vector2 position, bool down)
		{
			touches.RemoveAll(t => t.fingerId == fingerId);
			touches.Add(new Touch { fingerId = fingerId, position = position, phase = down ? TouchPhase.Began : TouchPhase.Ended });
		}

		internal static void EndFrame()
		{
			released.Clear();
			mouseDown = mouseUp = false;
			touches.RemoveAll(t => t.phase == TouchPhase.Ended);
			for (int i = 0; i < touches.Count; i++)
			{
				touches[i] = new Touch { fingerId = touches[i].fingerId, position = touches[i].position, phase = TouchPhase.Stationary };
			}
		}

		internal static void Clear()
		{
			held.Clear();
			touches.Clear();
			EndFrame();
		}
	}

	public static class Screen
	{
		internal static bool full;

		public static bool fullScreen
		{
			get { return full; }
			set
			{
				full = value;
				Engine.Print("fullscreen: " + (value ? "on" : "off"));
			}
		}
	}

	/// <summary>No web player and no page URL, unless a test's own call sets them.</summary>
	public static class Application
	{
		public static bool isWebPlayer { get; set; }

		public static string absoluteURL { get; set; } = "";

		public static int targetFrameRate { get; set; }

		/// <summary>At the end of the frame every object not kept is destroyed and the host builds the scene.</summary>
		public static void LoadLevel(string name)
		{
			Engine.Load(name, null);
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			AsyncOperation load = new AsyncOperation();
			Engine.Load(levelName, load);
			return load;
		}

		public static void OpenURL(string url)
		{
			Engine.Print("url: " + url);
		}

		public static void ExternalEval(string script)
		{
			Engine.Print("page: " + script);
		}

		public static void ExternalCall(string functionName, params object[] args)
		{
			Engine.Print("page: " + functionName + "(" + string.Join(", ", args) + ")");
		}
	}

	/// <summary>Screen units are world units, one to one.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					if (go.GetComponent<Camera>() != null)
					{
						return go.GetComponent<Camera>();
					}
				}
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}

	public class Animator : Behaviour
	{
		public float speed = 1f;

		/// <summary>The state last played, for the host's show command.</summary>
		public string state { get; private set; }

		public void Play(string stateName)
		{
			Play(stateName, -1, 0f);
		}

		public void Play(string stateName, int layer, float normalizedTime)
		{
			state = stateName;
			Engine.Print("animation: " + name + " " + stateName);
		}
	}

	public class Renderer : Component
	{
		public string sortingLayerName;

		public int sortingOrder;
	}

	public class ParticleSystem : Component
	{
	}
}
