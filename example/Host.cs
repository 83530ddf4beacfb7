using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// The host: it plays the engine's part for the scripts. It starts SceneMenu (Scenes builds
	/// each scene), runs frames and turns typed commands into input, contacts and printed state.
	/// </summary>
	public static class Host
	{
		public static void Main()
		{
			Launch();
			string line;
			while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
			{
				Run(line);
			}
		}

		/// <summary>A new run showing SceneMenu, started.</summary>
		public static void Launch()
		{
			Engine.Reset();
			Engine.SceneBuilder = Scenes.Build;
			Application.LoadLevel("SceneMenu");
			Engine.Frame();
			Engine.Frame();
		}

		public static void Run(string line)
		{
			string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				return;
			}
			try
			{
				Command(words);
			}
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				Engine.Print("cannot read '" + line.Trim() + "': try wait, click, press, lift, key, contact, part, move, show, prefs, pref, quit");
			}
		}

		private static void Command(string[] words)
		{
			GameObject go;
			switch (words[0])
			{
				case "wait":
					for (float f = 0f; f < Number(words[1]) * 60f - 0.5f; f++)
					{
						Engine.Frame();
					}
					break;
				case "click":
				case "press":
					if (Find(words[1], out go))
					{
						Pointer(go, true);
						if (words[0] == "click")
						{
							Pointer(go, false);
						}
					}
					break;
				case "lift":
					if (words.Length == 1)
					{
						Input.SetMouse(Input.mousePosition, false);
						Engine.Frame();
					}
					else if (Find(words[1], out go))
					{
						Pointer(go, false);
					}
					break;
				case "key":
					if (words[2] != "down" && words[2] != "up")
					{
						throw new FormatException();
					}
					Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]), words[2] == "down");
					Engine.Frame();
					break;
				case "contact":
				case "part":
					GameObject other;
					if (Find(words[1], out go) && Find(words[2], out other) && Collider(go) && Collider(other))
					{
						if (words[0] == "contact")
						{
							Engine.Touch(go.GetComponent<Collider2D>(), other.GetComponent<Collider2D>());
						}
						else
						{
							Engine.Part(go.GetComponent<Collider2D>(), other.GetComponent<Collider2D>());
						}
					}
					break;
				case "move":
					if (Find(words[1], out go))
					{
						go.transform.position = new Vector3(Number(words[2]), Number(words[3]), go.transform.position.z);
					}
					break;
				case "show":
					if (Find(words[1], out go))
					{
						Engine.Print(Describe(go));
					}
					break;
				case "prefs":
					foreach (KeyValuePair<string, int> pref in PlayerPrefs.All)
					{
						Engine.Print(pref.Key + "=" + pref.Value);
					}
					break;
				case "pref":
					PlayerPrefs.SetInt(words[1], int.Parse(words[2], CultureInfo.InvariantCulture));
					break;
				default:
					throw new FormatException();
			}
		}

		private static float Number(string word)
		{
			return float.Parse(word, CultureInfo.InvariantCulture);
		}

		private static bool Find(string name, out GameObject go)
		{
			go = Engine.Lookup(name);
			if (go == null)
			{
				Engine.Print("no object " + name);
			}
			return go != null;
		}

		private static bool Collider(GameObject go)
		{
			if (go.GetComponent<Collider2D>() == null)
			{
				Engine.Print(go.name + " has no collider");
			}
			return go.GetComponent<Collider2D>() != null;
		}

		// The mouse goes down or up over the object, for one frame.
		private static void Pointer(GameObject go, bool down)
		{
			Engine.StartPending();
			Input.SetMouse(go.transform.position, down);
			Engine.Frame();
		}

		/// <summary>One line: what the object holds that a player or a tester would look at.</summary>
		public static string Describe(GameObject go)
		{
			string line = go.name + ": active=" + go.activeInHierarchy + " position=" + go.transform.position;
			tk2dSprite sprite = go.GetComponent<tk2dSprite>();
			if (sprite != null)
			{
				line += " sprite=" + sprite.spriteName + " color=" + sprite.color;
			}
			tk2dTextMesh text = go.GetComponent<tk2dTextMesh>();
			if (text != null)
			{
				line += " text=\"" + text.committedText + "\"";
			}
			Rigidbody2D body = go.GetComponent<Rigidbody2D>();
			if (body != null)
			{
				line += " velocity=" + body.velocity + " kinematic=" + body.isKinematic;
			}
			Collider2D collider = go.GetComponent<Collider2D>();
			if (collider != null && collider.sharedMaterial != null)
			{
				line += " material=" + collider.sharedMaterial.name;
			}
			HingeJoint2D joint = go.GetComponent<HingeJoint2D>();
			if (joint != null)
			{
				line += " motor=" + joint.motor.motorSpeed.ToString(CultureInfo.InvariantCulture) + " useMotor=" + joint.useMotor;
			}
			Animator animator = go.GetComponent<Animator>();
			if (animator != null)
			{
				line += " animator=" + animator.state + (animator.enabled ? "" : " (off)");
			}
			return line;
		}
	}
}
