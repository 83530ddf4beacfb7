/*
 * Checks the menu that a fresh Session opens on: launch sounds and time scale, device prefs, start
 * buttons, settings pages, the music, effects and control toggles, link buttons, and the title,
 * letters and menu players that react to clicks and keys. Each test clicks objects by name and
 * reads printed lines, prefs, active objects and bodies. The web-player test changes static
 * Application properties, which outlive the session, so it restores them in a finally block.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class MenuTests
	{
		[Fact]
		public void LaunchPlaysTheTitleAndMusicClearsTheDeviceFlagsAndKeepsOneAudioManager()
		{
			Session game = new Session();
			Assert.Contains("sound: title", game.Lines);
			// The music line carries its 1.2-second delay in its text.
			Assert.Contains("sound: music1 (after 1.2 s)", game.Lines);
			Assert.Equal(0.9f, Time.timeScale);
			// The prefs command prints key=value lines. Each device flag must be among them with
			// the value 0.
			Assert.Subset(game.Run("prefs").ToHashSet(), new[] { "iPad=0", "iPhone4Res=0", "iPhone5Res=0", "isIOS=0", "lowend=0" }.ToHashSet());
			// A round trip through a match reloads the menu, and the AudioManager kept across
			// loads must not be joined by a second one.
			game.Run("click Start2P", "wait 0.5", "click ResetButton", "wait 0.5");
			Assert.Equal(1, Engine.Objects.Count(o => o.name == "AudioManager"));
		}

		[Fact]
		public void AWebPlayerOnAForeignPageLoadsSceneError()
		{
			Application.isWebPlayer = true;
			// A web player on a page other than the game's own sends launch to the error scene, so
			// the menu's buttons are never built.
			Application.absoluteURL = "http://elsewhere.example/game.unity3d";
			try
			{
				Session game = new Session();
				Assert.Contains("scene: SceneError", game.Lines);
				Assert.Null(Session.Find("Start1P"));
			}
			finally
			{
				Application.isWebPlayer = false;
				Application.absoluteURL = "";
			}
		}

		[Fact]
		public void StartingOnePlayerLoadsTheMatchAgainstTheComputer()
		{
			Session game = new Session();
			game.Run("pref P2Score 2");
			var lines = game.Run("click Start1P");
			// The ready sound must be the line just before the scene load.
			Assert.Equal(new[] { "sound: ready", "scene: SceneMain" }, lines.Skip(lines.IndexOf("sound: ready")).Take(2));
			Assert.Equal(1, Session.Pref("AI"));
			Assert.Equal(1, Session.Pref("JustStarted"));
			// The P2 score set beforehand shows that Start1P clears both scores.
			Assert.Equal(0, Session.Pref("P1Score") + Session.Pref("P2Score"));
		}

		[Fact]
		public void SettingsAndBackPlayTheirPages()
		{
			Session game = new Session();
			// Page changes show up as the Animator stub's printed states.
			Assert.Contains("animation: MenuPages MenuSettings", game.Run("click SettingsButton"));
			Assert.Contains("animation: MenuPages MenuMenu", game.Run("click BackButton"));
		}

		[Fact]
		public void MusicToggleStopsAndRestartsTheMusic()
		{
			Session game = new Session();
			Assert.Contains("stop: music1", game.Run("click MusicButton"));
			Assert.Equal(1, Session.Pref("musicOff"));
			Assert.True(Session.Active("MusicButton/OffUp"));
			Assert.Contains("sound: music1", game.Run("click MusicButton"));
			Assert.Equal(0, Session.Pref("musicOff"));
			Assert.True(Session.Active("MusicButton/OnUp"));
		}

		[Fact]
		public void EffectsToggleSilencesEveryEffect()
		{
			Session game = new Session();
			game.Run("click SFXButton");
			Assert.Equal(1, Session.Pref("sfxOff"));
			Assert.True(Session.Active("SFXButton/OffUp"));
			// With effects off, clicks that would otherwise sound, such as a link and the title,
			// print no sound line.
			Assert.DoesNotContain(game.Run("click FBButton", "click Title"), l => l.StartsWith("sound:"));
		}

		[Fact]
		public void TwoButtonControlShowsTheTwoButtonLayoutAndGuide()
		{
			Session game = new Session();
			game.Run("click TwoButtonsButton", "click Start2P", "wait 0.5");
			Assert.Equal(1, Session.Pref("TwoButtons"));
			Assert.True(Session.Active("TwoButtons"));
			Assert.False(Session.Active("OneButton"));
			// The two-button choice also swaps the first guide for its two-button form.
			Assert.True(Session.Active("GuidesPC/Guide2two"));
			Assert.False(Session.Active("GuidesPC/Guide2"));
		}

		[Fact]
		public void ReplaysAreForcedOffAndHiddenOffIOS()
		{
			// Off iOS, launch forces ReplaysOff to 1 and hides its button.
			new Session();
			Assert.Equal(1, Session.Pref("ReplaysOff"));
			Assert.False(Session.Active("ReplaysButton"));
		}

		[Fact]
		public void LinksOpenTheirPagesAndIOSShowsItsOwnButtons()
		{
			Session game = new Session();
			var lines = game.Run("click FBButton", "click AppstoreButton", "click LinkButton", "click LinkButton2", "click FullscreenButton");
			// Sound lines are filtered out, leaving the four links in click order and then the
			// fullscreen switch from the Screen stub.
			Assert.Equal(new[] { "url: http://www.facebook.com/examplegamepage", "url: https://itunes.apple.com/app/id898568005", "url: http://www.minevan.com/soccerphysics", "url: http://www.minevan.com/", "fullscreen: on" }, lines.Where(l => !l.StartsWith("sound:")));
			Assert.False(Session.Active("GCButton"));
			Assert.False(Session.Active("EPButton"));
			// After the iOS flag is set, the trip through a match reloads the menu, which then
			// hides the store and fullscreen buttons and shows the iOS ones.
			game.Run("pref isIOS 1", "click Start2P", "wait 0.5", "click ResetButton", "wait 0.5");
			Assert.False(Session.Active("AppstoreButton"));
			Assert.False(Session.Active("FullscreenButton"));
			Assert.Contains("url: http://www.facebook.com/examplegamepage", game.Run("click GCButton"));
			Assert.Contains("Everyplay.Show", game.Run("click EPButton"));
		}

		[Fact]
		public void ClickingTheTitleReleasesItWithAKick()
		{
			Session game = new Session();
			Assert.Contains("sound: jump", game.Run("click Title"));
			Assert.False(Session.Body("Title").isKinematic);
			Assert.True(Session.Body("Title").velocity.y > 0f);
			// The click also turns off the title sprite's Animator.
			Assert.False(Session.Find("TitleSprite").GetComponent<Animator>().enabled);
		}

		[Fact]
		public void AClickedTitleLetterHopsAndIsRemovedAtTheLevelBounds()
		{
			Session game = new Session();
			game.Run("click Letter2");
			// Only the clicked letter becomes dynamic.
			Assert.False(Session.Body("Letter2").isKinematic);
			Assert.True(Session.Body("Letter3").isKinematic);
			bool hopped = false;
			// The letter hops on its own, so the test waits up to 60 seconds, a second at a time,
			// for a jump sound.
			for (int i = 0; i < 60 && !hopped; i++)
			{
				hopped = game.Run("wait 1").Contains("sound: jump");
			}
			Assert.True(hopped);
			game.Run("contact Letter2 LevelBounds", "wait 0.1");
			// Hitting the level bounds destroys the letter, so Find gives null.
			Assert.Null(Session.Find("Letter2"));
		}

		[Fact]
		public void TheRightMenuPlayerKicksByItselfAndTheLeftAnswersTheKeys()
		{
			Session game = new Session();
			// The right-hand player kicks unprompted, so the test polls in half-second steps for
			// up to 30 seconds until its motor moves.
			for (int i = 0; i < 60 && Session.Motor("P2/LegKick") == 0f; i++)
			{
				game.Run("wait 0.5");
			}
			Assert.NotEqual(0f, Session.Motor("P2/LegKick"));
			Assert.Equal(0f, Session.Motor("P1/LegKick"));
			// The left-hand player stays still until the key is pressed.
			game.Run("key UpArrow down");
			Assert.Equal(800f, Session.Motor("P1/LegKick"));
		}
	}
}
