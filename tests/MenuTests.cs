using Xunit;
using UnityEngine;

namespace Tests
{
	public class MenuTests
	{
		[Fact]
		public void AClickedTitleLetterHopsAndIsRemovedAtTheLevelBounds()
		{
			Session game = new Session();
			game.Run("click Letter2");
			Assert.False(Session.Find("Letter2").GetComponent<Rigidbody2D>().isKinematic);
			Assert.True(Session.Find("Letter3").GetComponent<Rigidbody2D>().isKinematic);
			bool hopped = false;
			for (int i = 0; i < 60 && !hopped; i++)
			{
				hopped = game.Run("wait 1").Contains("sound: jump");
			}
			Assert.True(hopped);
			game.Run("contact Letter2 LevelBounds", "wait 0.1");
			Assert.Null(Session.Find("Letter2"));
		}
	}
}
