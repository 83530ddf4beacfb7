/*
 * Checks that menu and control buttons respond to pointer and touch input, each test launching a
 * fresh Session at the menu and driving it with host commands and simulated touches.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class TouchInputTests
	{
		[Fact]
		public void AMenuButtonIsClickedOnlyWhenThePointerIsLiftedOverIt()
		{
			Session game = new Session();
			Assert.Contains("sound: menudown", game.Run("press Start2P"));
			Assert.True(Session.Active("Start2P/Down"));
			// Lifting over a different button releases Start2P without clicking either, so no
			// scene loads and no url opens.
			var lines = game.Run("lift FBButton");
			Assert.Contains("sound: menuup", lines);
			Assert.DoesNotContain("scene: SceneMain", lines);
			Assert.DoesNotContain(lines, l => l.StartsWith("url:"));
			Assert.True(Session.Active("Start2P/Up"));
			Assert.Contains("scene: SceneMain", game.Run("press Start2P", "lift"));
		}

		[Fact]
		public void TwoTouchesOnTheControlButtonsPressBothSides()
		{
			Session game = new Session();
			game.Run("click Start2P", "wait 0.5");
			Input.SetTouch(0, Session.Find("Button1").transform.position, true);
			Input.SetTouch(1, Session.Find("Button2").transform.position, true);
			game.Run("wait 0.1");
			Assert.Equal(1, Session.Pref("P1Ready"));
			Assert.Equal(1, Session.Pref("P2Ready"));
			// The two kick motors turn in opposite directions.
			Assert.Equal(800f, Session.Motor("P1G/LegKick"));
			Assert.Equal(-800f, Session.Motor("P2/LegKick"));
			Assert.True(Session.Active("Button2/Down"));
			// Only touch 1 ends, so touch 0 still holds Button1 down.
			Input.SetTouch(1, Session.Find("Button2").transform.position, false);
			game.Run("wait 0.1");
			Assert.True(Session.Active("Button2/Up"));
			Assert.True(Session.Active("Button1/Down"));
		}
	}
}
