/*
 * Plays whole matches through a fresh Session in each test. A test starts from the menu with a
 * click, then feeds keys, prefs, contacts, partings, moves and waits as host commands. It checks
 * the printed lines, player prefs, active objects, bodies and leg motor speeds. Kick-off, goals
 * and the show command go through Session helpers. Where the game rolls a value such as P1Starts,
 * Ground or MiniGoals, the test reads the pref and asserts against whichever value came up, so it
 * holds for every roll.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class MatchTests
	{
		[Fact]
		public void StartingTwoPlayersLoadsTheMatchWithScoresCleared()
		{
			Session game = new Session();
			// A nonzero score goes in first, so the zero read after the start shows that Start2P
			// cleared it.
			game.Run("pref P1Score 3");
			// The half-second wait lets the loaded scene be built before Game is looked up.
			Assert.Contains("scene: SceneMain", game.Run("click Start2P", "wait 0.5"));
			Assert.Equal(0, Session.Pref("AI"));
			Assert.Equal(0, Session.Pref("P1Score"));
			Assert.Equal(0, Session.Pref("P2Score"));
			Assert.NotNull(Session.Find("Game"));
		}

		[Fact]
		public void AGoalInGoal2CountsForP1AndGivesP2TheKickOff()
		{
			Session game = new Session();
			game.Run("click Start2P");
			game.KickOff();
			Assert.Contains("sound: goal", game.Goal("Goal2"));
			Assert.Contains("scene: SceneMain", game.Run("wait 3"));
			// The expected text is the committed score with its inline colour codes, and the one
			// goal sits in the right-hand number.
			Assert.Contains("text=\"^Cff6c50FF0 ^CFFFFFFFF- ^C75bff0FF1\"", game.Show("Score"));
			// P1 scored, so the next round's kick-off goes to the other side.
			Assert.Equal(0, Session.Pref("P1Starts"));
		}

		[Fact]
		public void TheFirstRoundIsPlainAndALaterRoundShowsTheModifiersGameChose()
		{
			Session game = new Session();
			game.Run("click Start2P", "wait 0.5");
			// The first round runs at 0.85 time scale, against the menu's 0.9.
			Assert.Equal(0.85f, Time.timeScale);
			Assert.Contains("text=\"\"", game.Show("Info"));
			Assert.True(Session.Active("Ground/Grass"));
			Assert.False(Session.Active("Ground/GrassRainy"));
			Assert.True(Session.Active("Mode/Goals"));
			Assert.True(Session.Active("GuidesPC/Guide2"));
			// The prefix of each torso sprite name shows which kit set each of the four players
			// got.
			Assert.StartsWith("torso2", Session.Find("P1/Torso").GetComponent<tk2dSprite>().spriteName);
			Assert.StartsWith("torso3", Session.Find("P1G/Torso").GetComponent<tk2dSprite>().spriteName);
			Assert.StartsWith("torso1", Session.Find("P2/Torso").GetComponent<tk2dSprite>().spriteName);
			Assert.StartsWith("torso4", Session.Find("P2G/Torso").GetComponent<tk2dSprite>().spriteName);

			game.KickOff();
			// A nonzero P2 score makes the next round a later one. The ball leaving the level
			// bounds ends this round, and the wait lets the next round set itself up.
			game.Run("pref P2Score 1", "contact PhysicsEuropean LevelBounds", "wait 1");
			Assert.True(Session.Active("Info"));
			string info = game.Show("Info");
			// Each pair of booleans must be equal, so a banner word appears exactly when its pref
			// was rolled, never otherwise.
			Assert.Equal(Session.Pref("Ground") == 2, info.Contains("SLIPPERY"));
			Assert.Equal(Session.Pref("Splits") == 1, info.Contains("ACROBATIC"));
			Assert.Equal(Session.Pref("MiniGoals") == 1, info.Contains("SMALL GOALS"));
			Assert.Equal(Session.Pref("BigGoals") == 1, info.Contains("HUGE GOALS"));
			Assert.Equal(Session.Pref("Ball") == 1, info.Contains("AMERICAN"));
			Assert.Equal(Session.Pref("Ball") == 2, info.Contains("BEACH BALL"));
			Assert.Equal(Session.Pref("Headless") == 1, info.Contains("NO HEADS"));
			Assert.Equal(Session.Pref("Ground") == 2, Session.Active("Ground/GrassRainy"));
			string goals = Session.Pref("MiniGoals") == 1 ? "MiniGoals" : Session.Pref("BigGoals") == 1 ? "BigGoals" : "Goals";
			Assert.True(Session.Active("Mode/" + goals));
			// Exactly one of the three goal sets may be active.
			Assert.Single(new[] { "Goals", "MiniGoals", "BigGoals" }, set => Session.Active("Mode/" + set));
		}

		[Fact]
		public void EachSideReadiesByItsKeyThenTheBallKicksOffAtTheSpawnP1StartsNames()
		{
			Session game = new Session();
			// An UpArrow press and release readies side 1 only. Its check mark replaces its arrow,
			// side 2 still shows its arrow, and the ball stays kinematic until both sides are
			// ready.
			game.Run("click Start2P", "wait 0.5", "key UpArrow down", "key UpArrow up", "wait 0.2");
			Assert.True(Session.Active("Button1/Check"));
			Assert.False(Session.Active("Button1/Arrow"));
			Assert.True(Session.Active("Button2/Arrow"));
			Assert.True(Session.Body("PhysicsEuropean").isKinematic);
			// W readies side 2. The mode sound must come before the whistle, and three seconds
			// later the ball is dynamic again.
			var lines = game.Run("key W down", "key W up", "wait 3");
			Assert.True(lines.IndexOf("sound: modeftf") < lines.IndexOf("sound: whistle"));
			Assert.True(Session.Active("ModeFTF"));
			Assert.False(Session.Body("PhysicsEuropean").isKinematic);
			// The spawn the ball sits at follows the rolled P1Starts pref.
			string spawn = Session.Pref("P1Starts") == 1 ? "Spawn1" : "Spawn2";
			Assert.Equal(Session.Find(spawn).transform.position, Session.Find("Ball").transform.position);
		}

		[Fact]
		public void KeysKickOncePerHoldAndJumpOnlyFromTheGround()
		{
			Session game = new Session();
			game.Run("click Start2P", "wait 0.5");
			// A held key keeps its motor at 800 for the whole second, and the woosh count of two
			// shows it does not kick again while held.
			var held = game.Run("key UpArrow down", "wait 1");
			Assert.Equal(800f, Session.Motor("P1/LegKick"));
			Assert.Equal(2, held.Count(l => l == "sound: woosh"));
			// The grounder contact lets P1 jump. The next press then gives one jump sound, and
			// P1's torso rises while the goalkeeper's stays still.
			game.Run("key UpArrow up", "contact P1/Grounder Ground", "wait 0.1");
			Assert.Single(game.Run("key UpArrow down"), "sound: jump");
			Assert.True(Session.Body("P1/Torso").velocity.y > 0f);
			Assert.Equal(0f, Session.Body("P1G/Torso").velocity.y);
		}

		[Fact]
		public void TwoButtonKeysDriveTheFieldPlayerAndTheGoalkeeperApart()
		{
			Session game = new Session();
			// The two-button pref is set before the start so the match reads it. LeftArrow then
			// kicks the field player alone.
			game.Run("pref TwoButtons 1", "click Start2P", "wait 0.5", "key LeftArrow down");
			Assert.Equal(800f, Session.Motor("P1/LegKick"));
			Assert.Equal(0f, Session.Motor("P1G/LegKick"));
			game.Run("key LeftArrow up", "key RightArrow down");
			Assert.Equal(800f, Session.Motor("P1G/LegKick"));
			// RightArrow kicks the goalkeeper and swings the field player's motor to -400.
			Assert.Equal(-400f, Session.Motor("P1/LegKick"));
		}

		[Fact]
		public void TheComputerPressesWhenTheBallIsInItsTriggerAndIgnoresW()
		{
			Session game = new Session();
			// In a one-player match W belongs to the computer's side, so holding it must leave
			// P2's leg still.
			game.Run("click Start1P", "wait 0.5", "key W down", "wait 1");
			Assert.Equal(0f, Session.Motor("P2/LegKick"));
			// Once the ball touches the computer's trigger, the test polls up to 60 steps of 0.02
			// seconds (1.2 seconds of game time) for P2's kick, since the press may not come at
			// once.
			game.Run("key W up", "key UpArrow down", "contact PhysicsEuropean P2/Torso/AITrigger");
			bool pressed = false;
			for (int i = 0; i < 60 && !pressed; i++)
			{
				game.Run("wait 0.02");
				pressed = Session.Motor("P2/LegKick") == -800f;
			}
			Assert.True(pressed);
		}

		[Fact]
		public void TheBallTracksTouchesAndGoesOutOfBoundsOnce()
		{
			Session game = new Session();
			game.Run("click Start2P");
			game.KickOff();
			// Touching P1's torso records P1 as the last to touch the ball and switches the ball
			// to its no-bounce material. Leaving the torso and landing on the ground gives back
			// the bouncing one.
			game.Run("contact PhysicsEuropean P1/Torso", "wait 0.1");
			Assert.Equal(1, Session.Pref("P1Last"));
			Assert.Contains("material=noBounce", game.Show("PhysicsEuropean"));
			game.Run("part PhysicsEuropean P1/Torso", "contact PhysicsEuropean Ground", "wait 0.1");
			Assert.Contains("material=bounce", game.Show("PhysicsEuropean"));
			// Lifting the ball to y 7 brings up the indicator at the ball's x of 3, and the camera
			// moves right with it.
			game.Run("move PhysicsEuropean 3 7", "wait 0.1");
			Assert.True(Session.Active("BallIndicator/Indicator"));
			Assert.Equal(3f, Session.Find("BallIndicator").transform.position.x);
			Assert.True(Session.Find("MainCamera").transform.position.x > 0f);

			// The first contact with the bounds shows the out-of-bounds banner. A second contact
			// after parting must not play the sound or load the scene again, which the two Single
			// checks over all lines prove.
			var lines = game.Run("contact PhysicsEuropean LevelBounds", "wait 0.1");
			Assert.True(Session.Active("OOB"));
			lines.AddRange(game.Run("part PhysicsEuropean LevelBounds", "wait 0.1", "contact PhysicsEuropean LevelBounds", "wait 1"));
			Assert.Single(lines, "sound: oob");
			Assert.Single(lines, "scene: SceneMain");
			// P1 touched the ball last, so it comes back at Spawn2, the spawn used when P1Starts
			// is 0.
			Assert.Equal(Session.Find("Spawn2").transform.position, Session.Find("Ball").transform.position);
		}

		[Fact]
		public void GoalsCountOncePerRoundNotAfterGameOverAndTheFifthEndsTheMatch()
		{
			Session game = new Session();
			game.Run("click Start2P");
			game.KickOff();
			// With GameOver set, a goal must neither sound nor count.
			game.Run("pref GameOver 1");
			Assert.DoesNotContain("sound: goal", game.Goal("Goal2"));
			Assert.Equal(0, Session.Pref("P1Score"));
			// Parting from the goal and waiting clears the way for the next goal. A score of 4
			// makes that goal the fifth.
			game.Run("part PhysicsEuropean Goal2/Goal", "wait 0.1", "pref GameOver 0", "pref P1Score 4");
			game.Goal("Goal2");
			// A second goal in the same round must not count, so the score reads 5, not 6.
			game.Run("part PhysicsEuropean Goal2/Goal", "wait 0.1");
			game.Goal("Goal2");
			var lines = game.Run("wait 3");
			Assert.Equal(5, Session.Pref("P1Score"));
			Assert.Equal(1, Session.Pref("GameOver"));
			// The fifth goal ends the match, so no new round loads.
			Assert.DoesNotContain("scene: SceneMain", lines);
		}

		[Fact]
		public void EndlessModeShowsItsBannerAndAFifthGoalPlaysOn()
		{
			Session game = new Session();
			// The endless choice is made on the settings page before the match starts.
			game.Run("click SettingsButton", "click EndlessButton", "click BackButton", "click Start2P");
			Assert.Contains("sound: modeendless", game.KickOff());
			Assert.True(Session.Active("ModeEndless"));
			game.Run("pref P1Score 4");
			game.Goal("Goal2");
			// In endless mode a fifth goal starts another round and leaves GameOver at 0.
			Assert.Contains("scene: SceneMain", game.Run("wait 3"));
			Assert.Equal(0, Session.Pref("GameOver"));
		}

		[Fact]
		public void AFlawlessWinOverTheComputerShowsTheResultAndItsButtonsWork()
		{
			Session game = new Session();
			// P1 is readied, and P2 stays on no goals while P1 is set to 4, so the next goal wins
			// without conceding.
			game.Run("click Start1P", "wait 0.5", "key UpArrow down", "key UpArrow up", "wait 3", "pref P1Score 4");
			game.Goal("Goal2");
			var lines = game.Run("wait 3");
			Assert.True(Session.Active("BlueWins"));
			Assert.False(Session.Active("RedWins"));
			Assert.True(Session.Active("Flawless"));
			Assert.True(Session.Active("WinBalls"));
			// The stats calls show up as page lines in the form the ExternalCall stub prints.
			Assert.Contains("page: kongregate.stats.submit(WinsV2, 1)", lines);
			Assert.Contains("page: kongregate.stats.submit(FlawlessWinsV2, 1)", lines);

			game.Run("click ContinueButton", "wait 0.5");
			Assert.Equal(1, Session.Pref("Continued"));
			Assert.False(Session.Active("BlueWins"));
			Assert.False(Session.Active("Flawless"));

			// With Continued cleared, Rematch must reset the score and GameOver and mark a fresh
			// start. Menu and Reset each load the menu scene.
			game.Run("pref Continued 0", "wait 0.5", "click RematchButton", "wait 0.5");
			Assert.Equal(0, Session.Pref("P1Score"));
			Assert.Equal(0, Session.Pref("GameOver"));
			Assert.Equal(1, Session.Pref("JustStarted"));
			Assert.Contains("scene: SceneMenu", game.Run("click MenuButton"));
			game.Run("click Start2P", "wait 0.5");
			Assert.Contains("scene: SceneMenu", game.Run("click ResetButton"));
		}

		[Fact]
		public void OnIOSKickOffRecordsAndAGoalOffersTheReplay()
		{
			Session game = new Session();
			// Replays are turned on explicitly, since off iOS the menu forces them off.
			game.Run("pref isIOS 1", "pref ReplaysOff 0", "click Start2P");
			Assert.Contains("Everyplay.StartRecording", game.KickOff());
			game.Goal("Goal2");
			Assert.True(Session.Active("ButtonReplay"));
			var lines = game.Run("click ButtonReplay");
			// The replay stops recording before it plays. The next round starts recording again,
			// and Reset loads the menu before recording stops.
			Assert.True(lines.IndexOf("Everyplay.StopRecording") < lines.IndexOf("Everyplay.PlayLastRecording"));
			Assert.Contains("Everyplay.StartRecording", game.Run("wait 3"));
			lines = game.Run("click ResetButton", "wait 0.1");
			Assert.True(lines.IndexOf("scene: SceneMenu") < lines.IndexOf("Everyplay.StopRecording"));
		}
	}
}
