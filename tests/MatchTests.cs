using Xunit;

namespace Tests
{
	public class MatchTests
	{
		[Fact]
		public void StartingTwoPlayersLoadsTheMatchWithScoresCleared()
		{
			Session game = new Session();
			game.Run("pref P1Score 3");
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
			Assert.Contains("text=\"^Cff6c50FF0 ^CFFFFFFFF- ^C75bff0FF1\"", game.Show("Score"));
			Assert.Equal(0, Session.Pref("P1Starts"));
		}
	}
}
