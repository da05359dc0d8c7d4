/*
 * Checks the story text that types out: a tap while typing completes the line, and the ending
 * story goes to the title scene after its last line.
 */
using UnityEngine;
using Xunit;

namespace NewYearName.Tests{
	public class TextTests : Play {
		[Fact]
		public void ATapWhileTypingShowsTheWholeLineAndTheTypingSoundPlays(){
			Host.Start("game");
			Input.Tap();
			// After 0.2 seconds only part of the continue line is typed, and se3 has already
			// played more than once.
			Host.Run(0.2f);
			string part = Text("StoryText");
			Assert.True(part.Length > 0 && part.Length < 10, part);
			Assert.StartsWith(part, "つづきからスタート！");
			int typed = Played("se3");
			// A tap while typing fills the rest of the line in the very next frame.
			Input.Tap();
			PlayerLoop.Frame();
			Assert.Equal("つづきからスタート！", Text("StoryText"));
			Assert.True(Played("se3") > typed && typed > 1);
		}

		[Fact]
		public void TheEndingStoryEndsInTheTitleScene(){
			PlayerPrefs.SetInt("Language", 1);
			Begin();
			Steps("TextController.ChangeStart");
			Assert.True(Shown("TextUI"));
			Assert.Equal("I：\nYes！I did it！", Text("StoryText"));
			// Five taps reach the last ending line while still in the game scene, and the sixth
			// tap loads NYTitle.
			Steps("tap", "tap", "tap", "tap", "tap");
			Assert.Equal("game", Host.Scene);
			Assert.Equal("I：\nThat's enoght!\nI already enjoyed\nthem!\nSee you!!!!", Text("StoryText"));
			Steps("tap");
			Assert.Equal("NYTitle", Host.Scene);
			Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
		}
	}
}
