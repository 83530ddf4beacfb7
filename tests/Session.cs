using System.Collections.Generic;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

// The engine stand-in is one per process, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>A run of the host, launched at the menu, with what it prints.</summary>
	public class Session
	{
		public List<string> Lines = new List<string>();

		public Session()
		{
			Engine.Output = Lines.Add;
			Host.Launch();
		}

		/// <summary>Runs the host's commands and gives what they printed.</summary>
		public List<string> Run(params string[] commands)
		{
			int from = Lines.Count;
			foreach (string command in commands)
			{
				Host.Run(command);
			}
			return Lines.Skip(from).ToList();
		}

		public string Show(string name)
		{
			return Run("show " + name).Last();
		}

		public static int Pref(string key)
		{
			return PlayerPrefs.GetInt(key);
		}

		public static GameObject Find(string path)
		{
			return Engine.Lookup(path);
		}

		public static bool Active(string path)
		{
			return Find(path).activeInHierarchy;
		}

		public static float Motor(string path)
		{
			return Find(path).GetComponent<HingeJoint2D>().motor.motorSpeed;
		}

		public static Rigidbody2D Body(string path)
		{
			return Find(path).GetComponent<Rigidbody2D>();
		}

		/// <summary>Both sides ready by their keys, then the kick-off played out.</summary>
		public List<string> KickOff()
		{
			return Run("wait 0.5", "key UpArrow down", "key UpArrow up", "key W down", "key W up", "wait 3");
		}

		/// <summary>The ball, whichever kind this round uses, in the trigger of Goal1 or Goal2.</summary>
		public List<string> Goal(string goal)
		{
			string physics = Find("Ball").GetComponent<Ball>().physics.name;
			return Run("contact " + physics + " " + goal + "/Goal", "wait 0.2");
		}
	}
}
