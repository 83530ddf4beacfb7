// Stand-in for the Unity engine's audio (not Unity's code). There is no audio output: a sound
// played or stopped is printed with its clip's name. Resources.Load gives a blank clip.
using System.Globalization;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		private int samples;

		private int frequency;

		public float length
		{
			get { return frequency > 0 ? (float)samples / frequency : 0f; }
		}

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, samples = lengthSamples, frequency = frequency };
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public float volume = 1f;

		public float pitch = 1f;

		public bool loop;

		public bool playOnAwake = true;

		private bool playing;

		private float end;

		/// <summary>True until the clip has played through (counted in real time), or until Stop when it loops.</summary>
		public bool isPlaying
		{
			get { return playing && (loop || Engine.realTime < end); }
		}

		public void Play()
		{
			Begin(0f, "");
		}

		public void PlayDelayed(float delay)
		{
			Begin(delay, " (after " + delay.ToString(CultureInfo.InvariantCulture) + " s)");
		}

		// A source without a clip plays nothing.
		private void Begin(float delay, string note)
		{
			if (clip != null)
			{
				playing = true;
				end = Engine.realTime + delay + clip.length;
				Engine.Print("sound: " + clip.name + note);
			}
		}

		public void Stop()
		{
			if (isPlaying)
			{
				Engine.Print("stop: " + clip.name);
			}
			playing = false;
		}
	}

	public static class Resources
	{
		/// <summary>Missing art: a blank clip of that name.</summary>
		public static Object Load(string path)
		{
			return AudioClip.Create(path, 0, 1, 44100, false);
		}
	}
}
