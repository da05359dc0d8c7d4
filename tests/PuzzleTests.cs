/*
 * Opens each puzzle panel in turn, turns its dials by the listed counts, then presses OK. The
 * tests check that the right flag is set in memory, in the save and in the backup, and that
 * movement returns. They also cover the rules that refuse opening a panel, the error path for a
 * wrong combination, and how a dial wraps and resets.
 */
using System.Linq;
using Xunit;

namespace NewYearName.Tests{
	public class PuzzleTests : Play {
		// Each panel's dial name, answer and the flag it sets, in panel order.
		static readonly object[][] Answers = {
			new object[]{"Katana", new[]{4,2,6,6,8}, 3}, new object[]{"Ume", new[]{2,1,3,2,0,3}, 7},
			new object[]{"Sai", new[]{8,1,2}, 25}, new object[]{"Jyu", new[]{2,10,1,8}, 41},
			new object[]{"Tou", new[]{3,5,3}, 43}, new object[]{"Han", new[]{2,1,2,3,4,3,1,4}, 45},
			new object[]{"Ougi", new[]{3,2,1,4}, 47}, new object[]{"Ichi", new[]{5,5,5}, 49},
			new object[]{"Hako", new[]{3,1,4,2}, 50}, new object[]{"Can", new[]{5,2,7}, 52},
			new object[]{"Koma", new[]{0,2,1,0,2,0}, 59}};

		static PuzzleScript Puzzle { get { return Host.Find<PuzzleScript>(); } }

		[Fact]
		public void EachPanelOpensAndTheRightCombinationSolvesIt(){
			// These saved flags are set so that every panel can be opened; the next test shows
			// that panel 3 is refused without flag 40.
			foreach(int f in new[]{11, 15, 19, 23, 40}) SaveFlag(f, 1);
			Begin();
			for(int p = 0; p < Answers.Length; p++){
				string name = (string)Answers[p][0];
				int flag = (int)Answers[p][2];
				Steps("PuzzleScript.PushPanelOpenButton:" + p);
				Assert.True(Puzzle.PanelObj[p].activeSelf, name);
				Assert.False(Gui.isMove || Shown("UIRoot"));
				int[] answer = (int[])Answers[p][1];
				for(int d = 0; d < answer.Length; d++){
					// Each dial starts at 0 and is pressed answer[d] times. For Katana, dial 0 is
					// pressed 4 times and dial 1 twice.
					for(int k = 0; k < answer[d]; k++) Steps("PuzzleScript.PushNY" + name + "Button:" + d);
				}
				Steps("PuzzleScript.PushNY" + name + "OKButton");
				Assert.False(Puzzle.PanelObj[p].activeSelf, name);
				Assert.Equal(new[]{1, 1, 1}, new[]{Flags[flag], Saved("NazoFlag" + flag), Saved("NazoFlagBak" + flag)});
				Assert.True(Gui.isMove && Shown("UIRoot"));
			}
			Assert.True(Shown("Room6/B") && Shown("Room28/B"));
			// One se11 per solved panel, so 11 for the 11 panels.
			Assert.Equal(11, Played("se11"));
		}

		[Fact]
		public void OpeningIsRefusedWhenSolvedWhileAnotherIsOpenAndForPanel3BeforeFlag40(){
			SaveFlag(3, 1);
			Begin();
			// Panel 0 is refused because its flag 3 is already solved, and panel 3 is refused
			// because flag 40 is unset. Neither plays the opening sound se13.
			Steps("PuzzleScript.PushPanelOpenButton:0", "PuzzleScript.PushPanelOpenButton:3");
			Assert.DoesNotContain(Puzzle.PanelObj, p => p.activeSelf);
			Assert.Equal(0, Played("se13"));

			// Panel 1 opens, and panel 2 is then refused because another panel is already open.
			Steps("PuzzleScript.PushPanelOpenButton:1", "PuzzleScript.PushPanelOpenButton:2");
			Assert.True(Puzzle.PanelObj[1].activeSelf);
			Assert.False(Puzzle.PanelObj[2].activeSelf);
			// While a panel is open, the room hotspot's Image stops taking raycasts; closing the
			// panel turns it back on.
			Assert.False(Host.FindObject("RoomUI0/-1").GetComponent<UnityEngine.UI.Image>().raycastTarget);

			Steps("PuzzleScript.PushCloseButton:1");
			Assert.False(Puzzle.PanelObj[1].activeSelf);
			Assert.True(Gui.isMove && Shown("UIRoot"));
			Assert.True(Host.FindObject("RoomUI0/-1").GetComponent<UnityEngine.UI.Image>().raycastTarget);
			Assert.Equal(1, Played("se19"));
		}

		[Fact]
		public void AWrongCombinationPlaysTheErrorSoundAndLeavesThePanelOpen(){
			Begin();
			Steps("PuzzleScript.PushPanelOpenButton:1", "PuzzleScript.PushNYUmeButton:0", "PuzzleScript.PushNYUmeOKButton");
			Assert.True(Puzzle.PanelObj[1].activeSelf);
			Assert.Equal(0, Flags[7] + Saved("NazoFlag7"));
			Assert.Equal(1, Played("se10"));
			Assert.False(Gui.isMove);
		}

		[Fact]
		public void ADialWrapsAtItsFirstSpriteArrayAndReopeningResetsIt(){
			Begin();
			Steps("PuzzleScript.PushPanelOpenButton:1");
			// Five presses leave the value at 1, so this dial goes back to 0 after four steps, and
			// its sprite follows the value.
			for(int k = 0; k < 5; k++) Steps("PuzzleScript.PushNYUmeButton:2");
			Assert.Equal(1, Puzzle.NYUme[2]);
			Assert.Same(Puzzle.NYUmeSpriteC[1], Puzzle.NYUmeImage[2].GetComponent<UnityEngine.UI.Image>().sprite);
			Steps("PuzzleScript.PushCloseButton:1", "PuzzleScript.PushPanelOpenButton:1");
			Assert.Equal(0, Puzzle.NYUme[2]);
			Assert.Same(Puzzle.NYUmeSpriteC[0], Puzzle.NYUmeImage[2].GetComponent<UnityEngine.UI.Image>().sprite);
		}
	}
}
