/*
 * Keeps one persistent object that owns 26 AudioSources, each loaded by fixed index with a named
 * clip from Resources, and exposes static methods that play, stop or time sounds by that index.
 * Static methods index the array that Start fills, so they must not be called before this Start
 * has run. The sound-effect play and stop methods check the "sfxOff" preference first; music in
 * slot 6 starts at launch only when "musicOff" is not 1. Each frame, Update ducks the music while
 * any voice or jingle slot is playing and eases it back otherwise.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
	/// <summary>
	/// Set in Awake by the first instance; later copies never replace it.
	/// </summary>
	private static AudioManager instance;

	private static float musicVolume;

	/// <summary>
	/// Count of sources added in Start; every fixed index used below must stay under this.
	/// </summary>
	private static int arraySize = 26;

	private static AudioSource[] audioSources;

	public static bool isKongregate;

	public static AudioManager Instance
	{
		get
		{
			return instance;
		}
	}

	private void Awake()
	{
		// A second AudioManager arriving with a new scene destroys its own object, so sources are
		// never duplicated.
		if (instance != null && instance != this)
		{
			Object.Destroy(base.gameObject);
			return;
		}
		instance = this;
		Object.DontDestroyOnLoad(base.gameObject);
		// Asks the host page's script, if it is defined, to initialise its API and report back
		// through OnKongregateAPILoaded.
		Application.ExternalEval("if(typeof(kongregateUnitySupport) != 'undefined'){ kongregateUnitySupport.initAPI('KongregateAPI', 'OnKongregateAPILoaded');}");
		// These device preferences are reset to 0 each time the first instance wakes, so later
		// checks read 0 unless something sets them afterwards.
		PlayerPrefs.SetInt("iPad", 0);
		PlayerPrefs.SetInt("iPhone4Res", 0);
		PlayerPrefs.SetInt("iPhone5Res", 0);
		PlayerPrefs.SetInt("isIOS", 0);
		PlayerPrefs.SetInt("lowend", 0);
		Application.targetFrameRate = 60;
	}

	private void Start()
	{
		musicVolume = 0.75f;
		for (int i = 0; i < arraySize; i++)
		{
			AudioSource audioSource = base.gameObject.AddComponent<AudioSource>();
			audioSource.playOnAwake = false;
		}
		// GetComponents also returns any AudioSource already on this object, so the object must
		// carry none, or every fixed index below would shift.
		audioSources = base.GetComponents<AudioSource>();
		audioSources[0].clip = (AudioClip)Resources.Load("jump");
		audioSources[1].clip = (AudioClip)Resources.Load("hit1");
		audioSources[2].clip = (AudioClip)Resources.Load("hit2");
		audioSources[3].clip = (AudioClip)Resources.Load("hit3");
		audioSources[4].clip = (AudioClip)Resources.Load("woosh");
		audioSources[5].clip = (AudioClip)Resources.Load("oob");
		audioSources[6].clip = (AudioClip)Resources.Load("music1");
		// Slot 6 is the looping music track; musicVolume is the base level that QuietMusic ducks
		// and restores.
		audioSources[6].volume = musicVolume;
		audioSources[6].loop = true;
		audioSources[7].clip = (AudioClip)Resources.Load("goal");
		audioSources[8].clip = (AudioClip)Resources.Load("ready");
		audioSources[9].clip = (AudioClip)Resources.Load("hop1");
		audioSources[10].clip = (AudioClip)Resources.Load("hop2");
		audioSources[11].clip = (AudioClip)Resources.Load("hop3");
		audioSources[13].clip = (AudioClip)Resources.Load("title");
		audioSources[14].clip = (AudioClip)Resources.Load("whistle");
		audioSources[15].clip = (AudioClip)Resources.Load("menudown");
		audioSources[16].clip = (AudioClip)Resources.Load("menuup");
		audioSources[17].clip = (AudioClip)Resources.Load("winsblue");
		audioSources[18].clip = (AudioClip)Resources.Load("winsred");
		audioSources[19].clip = (AudioClip)Resources.Load("modeftf");
		audioSources[20].clip = (AudioClip)Resources.Load("modeendless");
		audioSources[21].clip = (AudioClip)Resources.Load("flawless");
		audioSources[22].clip = (AudioClip)Resources.Load("goalb");
		audioSources[23].clip = (AudioClip)Resources.Load("goalc");
		audioSources[24].clip = (AudioClip)Resources.Load("goald");
		audioSources[25].clip = (AudioClip)Resources.Load("goale");
		if (PlayerPrefs.GetInt("musicOff") != 1)
		{
			// Music begins 1.2 s after the title jingle in slot 13 starts.
			audioSources[6].PlayDelayed(1.2f);
			audioSources[13].Play();
		}
	}

	public static void OnKongregateAPILoaded()
	{
		isKongregate = true;
	}

	public static void report(string name, int amount)
	{
		Application.ExternalCall("kongregate.stats.submit", name, amount);
	}

	public static void PlayHop()
	{
		if (PlayerPrefs.GetInt("sfxOff") != 1)
		{
			// Starts on a hop clip (9–11); if that one is busy it retries among hit clips 1–3, and
			// stops once 1–3 are all playing, then reuses whichever slot it last picked.
			int slot = Random.Range(9, 12);
			while (audioSources[slot].isPlaying)
			{
				slot = Random.Range(1, 4);
				if (audioSources[1].isPlaying && audioSources[2].isPlaying && audioSources[3].isPlaying)
				{
					break;
				}
			}
			audioSources[slot].volume = Random.Range(0.4f, 0.5f);
			audioSources[slot].pitch = Random.Range(0.9f, 1.1f);
			audioSources[slot].Play();
		}
	}

	/// <summary>
	/// Returns the length of soundId's clip.
	/// </summary>
	public static float getLenght(int soundId)
	{
		return audioSources[soundId].clip.length;
	}

	public static void PlaySound(int soundId)
	{
		if (PlayerPrefs.GetInt("sfxOff") != 1)
		{
			// Pitch is reset because other methods leave randomised pitches on the slots they
			// share.
			audioSources[soundId].pitch = 1f;
			audioSources[soundId].Play();
		}
	}

	public static void PlayMusic()
	{
		audioSources[6].Play();
	}

	public static void StopMusic()
	{
		audioSources[6].Stop();
	}

	public static void PlayBallSound(float vol)
	{
		// Skips the hit entirely while any of the three hit slots is still sounding, so rapid
		// contacts don't stack.
		if (PlayerPrefs.GetInt("sfxOff") != 1 && !audioSources[1].isPlaying && !audioSources[2].isPlaying && !audioSources[3].isPlaying)
		{
			int slot = Random.Range(1, 4);
			// BallCol passes squared speed here, so a squared speed of 25 plays at volume 0.5, and
			// anything above 50 gives more than 1, which Unity clamps to 1.
			audioSources[slot].volume = vol / 50f;
			audioSources[slot].pitch = Random.Range(0.9f, 1.1f);
			audioSources[slot].Play();
		}
	}

	public static void PlayJumpSound(bool isG)
	{
		if (PlayerPrefs.GetInt("sfxOff") != 1)
		{
			// When isG is true the jump is louder at normal pitch; otherwise it is quieter and
			// higher-pitched.
			if (isG)
			{
				audioSources[0].volume = Random.Range(0.8f, 0.9f);
				audioSources[0].pitch = Random.Range(0.9f, 1.1f);
			}
			else
			{
				audioSources[0].volume = Random.Range(0.4f, 0.5f);
				audioSources[0].pitch = Random.Range(1.2f, 1.4f);
			}
			audioSources[0].Play();
		}
	}

	public static void PlayWooshSound()
	{
		if (PlayerPrefs.GetInt("sfxOff") != 1)
		{
			audioSources[4].volume = Random.Range(0.3f, 0.4f);
			audioSources[4].pitch = Random.Range(0.9f, 1.1f);
			audioSources[4].Play();
		}
	}

	public static void PlaySoundDelayed(int soundId, float del)
	{
		if (PlayerPrefs.GetInt("sfxOff") != 1)
		{
			// The delay is in seconds; unlike PlaySound, pitch stays as last set.
			audioSources[soundId].PlayDelayed(del);
		}
	}

	public static void StopSound(int soundId)
	{
		if (PlayerPrefs.GetInt("sfxOff") != 1)
		{
			audioSources[soundId].Stop();
		}
	}

	private void QuietMusic()
	{
		// Covers the out-of-bounds, goal, ready, title, win, mode and flawless clips; while any of
		// them plays, music is held at 90% of its base.
		if (audioSources[7].isPlaying || audioSources[5].isPlaying || audioSources[8].isPlaying || audioSources[13].isPlaying || audioSources[17].isPlaying || audioSources[18].isPlaying || audioSources[19].isPlaying || audioSources[20].isPlaying || audioSources[21].isPlaying || audioSources[22].isPlaying || audioSources[23].isPlaying || audioSources[24].isPlaying || audioSources[25].isPlaying)
		{
			audioSources[6].volume = musicVolume * 0.9f;
		}
  else
  {
   // Otherwise volume eases back toward the base by 20×deltaTime per frame; at 60 fps that closes
   // about a third of the gap each frame.
   audioSources[6].volume = Mathf.Lerp(audioSources[6].volume, musicVolume, 20f * Time.deltaTime);
  }
	}

	private void Update()
	{
		QuietMusic();
	}
}
