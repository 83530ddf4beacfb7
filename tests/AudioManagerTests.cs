using System.Threading.Tasks;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class AudioManagerTests
	{
		[Fact]
		public void GetLenghtGivesTheLengthOfTheClipInTheSlotAskedFor()
		{
			new Session();
			AudioSource[] slots = Session.Find("AudioManager").GetComponents<AudioSource>();
			// Slot 8 gets a clip of 88200 samples in one channel at 44100 Hz, which lasts 88200 /
			// 44100 = 2 seconds, so the expected length is 2.
			slots[8].clip = AudioClip.Create("ready", 88200, 1, 44100, false);
			Assert.Equal(2f, AudioManager.getLenght(8));
			// Slot 6 keeps whatever the session gave it, and the test expects a length of 0 there.
			Assert.Equal(0f, AudioManager.getLenght(6));
		}

		[Fact]
		public void PlayHopWithEffectsOnAlwaysPlaysAHopClip()
		{
			Session game = new Session();
			for (int i = 0; i < 50; i++)
			{
				int from = game.Lines.Count;
				AudioManager.PlayHop();
				Assert.Equal(from + 1, game.Lines.Count);
				Assert.StartsWith("sound: hop", game.Lines[from]);
			}
		}

		[Fact]
		public async Task PlayHopWithTheHopAndHitSlotsBusyReplaysAHitClip()
		{
			Session game = new Session();
			AudioSource[] slots = Session.Find("AudioManager").GetComponents<AudioSource>();
			foreach (int slot in new[] { 1, 2, 3, 9, 10, 11 })
			{
				slots[slot].clip = AudioClip.Create("busy" + slot, 88200, 1, 44100, false);
				slots[slot].Play();
			}
			int from = game.Lines.Count;
			// PlayHop runs on a pool task and is raced against a five-second delay. If it keeps
			// waiting for a free slot, the test fails instead of hanging.
			Task hop = Task.Run(AudioManager.PlayHop);
			Assert.Same(hop, await Task.WhenAny(hop, Task.Delay(5000)));
			// Only the first new line is checked. The pattern accepts the clip of any of slots 1
			// to 3.
			Assert.Matches("^sound: busy[123]$", game.Lines[from]);
		}
	}
}
