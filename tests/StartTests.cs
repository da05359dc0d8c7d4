/*
 * Starts the game scene from hand-made save keys and checks what is loaded and shown: flags,
 * counters, time, room and story text. The tests also cover the reset and debug modes chosen by
 * ResetData and the delete-all step. The main and Bak keys are given different values to show
 * which one each value is read from.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace NewYearName.Tests{
	public class StartTests : Play {
		[Fact]
		public void StartLoadsTheSaveShowsItsRoomAndTheTapAfterTheStoryUnlocksInput(){
			// NazoFlag0 = 2 makes Room2 the visible room.
			Save("NazoFlag0", 2);
			Save("NazoFlag3", 1);
			// Flag 7 is saved only in its Bak key and still loads as 1.
			Save("NazoFlagBak7", 1);
			Save("HintCount", 2);
			// The label shows HintCount (2), not HintCountBak (9), while the tap label comes from
			// TapCountBak (5).
			Save("HintCountBak", 9);
			Save("TapCountBak", 5);
			// 75.4 seconds is shown as 01:15, minutes and whole seconds.
			PlayerPrefs.SetFloat("TimeCountNewYearSaveName", 75.4f);
			Host.Start("game");

			Assert.Equal(new[]{2, 1, 1}, new[]{Flags[0], Flags[3], Flags[7]});
			Assert.Equal("Hint : 2", Text("HintText"));
			Assert.Equal("Tap : 5", Text("TapText"));
			Assert.Equal("Time : 01:15", Text("TimeText"));
			Assert.True(Shown("Room2") && Shown("RoomUI2"));
			Assert.False(Shown("Room0") || Shown("RoomUI0"));
			Assert.True(Shown("Room6/B") && Shown("Room9/B"));
			Assert.True(Shown("Puzzle"));
			Assert.DoesNotContain(Host.Find<PuzzleScript>().PanelObj, p => p.activeSelf);
			Assert.Equal("和風旅館のロビーに\n閉じ込められた！\n脱出しよう!", Text("StoryText"));
			Assert.False(Gui.isMove);

			Steps("tap");
			Assert.Equal("つづきからスタート！", Text("StoryText"));
			Assert.False(Gui.isMove || Gui.isTapStart);
			Steps("tap");
			Assert.True(Gui.isMove && Gui.isTapStart);
			Assert.False(Shown("TextUI"));
		}

		[Fact]
		public void ResetZeroesBothKeysAndPlaysTheIntro(){
			// ResetData 1 zeroes both keys of flags and counters, and the time backup as well,
			// then plays the intro.
			Save("ResetData", 1);
			SaveFlag(5, 1);
			Save("HintCount", 3);
			Save("TapCountBak", 4);
			PlayerPrefs.SetFloat("TimeCountBakNewYearSaveName", 10f);
			Host.Start("game");

			Assert.Equal(0, Saved("NazoFlag5") + Saved("NazoFlagBak5") + Saved("HintCount") + Saved("TapCountBak"));
			Assert.Equal(0f, PlayerPrefs.GetFloat("TimeCountBakNewYearSaveName", 1f));
			Assert.Equal(0, Flags[5]);
			Assert.Equal("Hint : 0", Text("HintText"));
			Assert.Equal("Tap : 0", Text("TapText"));
			Assert.Equal("家族で来た和風旅館。", Text("StoryText"));
			// The intro needs five taps; after four, input is still locked.
			Steps("tap", "tap", "tap", "tap");
			Assert.False(Gui.isMove);
			Steps("tap");
			Assert.True(Gui.isMove);
		}

		[Fact]
		public void DebugModeCopiesTheDebugKeysIntoBothKeys(){
			// ResetData -1 copies each Debug key into both keys. Flag 9 has no debug key and ends
			// 0 in memory and in both keys.
			Save("ResetData", -1);
			Save("DebugNazoFlag5", 1);
			SaveFlag(9, 1);
			Save("DebugHintCountBak", 6);
			Host.Start("game");

			Assert.Equal(1, Flags[5]);
			Assert.Equal(0, Flags[9]);
			Assert.Equal(new[]{1, 1, 0, 0}, new[]{Saved("NazoFlag5"), Saved("NazoFlagBak5"), Saved("NazoFlag9"), Saved("NazoFlagBak9")});
			Assert.Equal(new[]{6, 6}, new[]{Saved("HintCount"), Saved("HintCountBak")});
			Assert.Equal("Hint : 6", Text("HintText"));
		}

		[Fact]
		public void DeleteAllEmptiesTheSave(){
			SaveFlag(3, 1);
			Begin();
			Steps("ChangeRoom.SetDellAll");
			Assert.Equal(0, Saved("NazoFlag3") + Saved("NazoFlagBak3"));
			// Starting the game again after the delete loads no flags at all.
			Host.Start("game");
			Assert.Equal(0, Flags.Sum());
		}
	}
}
