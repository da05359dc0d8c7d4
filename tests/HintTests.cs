/*
 * Checks the hint button's saved counter, the paging of the hint panel, the hint level taken from
 * unsolved stages, and the back-to-title, sound and orientation helpers. The desktop run is
 * checked without the movie, and the Android run with the movie and the native ad on close.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Adfurikun;
using Xunit;

namespace NewYearName.Tests{
	public class HintTests : Play {
		static HintScript Hint { get { return Host.Find<HintScript>(); } }

		[Fact]
		public void OnADesktopTheHintCountIsSavedAndThePanelPagesWithClamps(){
			// A saved count of 4 and two presses give 5 both in the label and in both keys, so the
			// second press does not count again.
			Save("HintCount", 4);
			Begin();
			Steps("HintScript.PushHintButton", "HintScript.PushHintButton");
			Assert.Equal("Hint : 5", Text("HintText"));
			Assert.Equal(new[]{5, 5}, new[]{Saved("HintCount"), Saved("HintCountBak")});
			Assert.True(Shown("HintPanel") && Shown("NextButton"));
			Assert.False(Shown("PreButton"));
			Assert.Equal("1/3", Text("PageText"));
			Assert.Equal("床の置き石を動かそう。\n動くのは２つあるよ。", Text("HintPanelText"));
			Assert.Equal(0, Host.Find<AdfurikunMovieInterstitialUtility>().moviePlays);

			// Three Next presses from page 1 stop at 3/3, and three Pre presses stop at 1/3. The
			// buttons are hidden at the ends, so the page number stays between 1 and the page
			// count.
			Steps("HintScript.PushNextButton", "HintScript.PushNextButton", "HintScript.PushNextButton");
			Assert.Equal("3/3", Text("PageText"));
			Assert.Equal("日本刀をゲット！", Text("HintPanelText"));
			Assert.False(Shown("NextButton"));
			Assert.True(Shown("PreButton"));
			Steps("HintScript.PushPreButton", "HintScript.PushPreButton", "HintScript.PushPreButton");
			Assert.Equal("1/3", Text("PageText"));
			Assert.False(Shown("PreButton"));
			// SetHintPanel after paging to 2/3 brings back page 1's text.
			Steps("HintScript.PushNextButton", "HintScript.SetHintPanel");
			Assert.Equal("床の置き石を動かそう。\n動くのは２つあるよ。", Text("HintPanelText"));

			// Closing hides the panel at once, but isTapStart only turns true after one more
			// frame.
			Hint.CloaseHint();
			Assert.False(Shown("HintPanel") || Gui.isTapStart);
			PlayerLoop.Frame();
			Assert.True(Gui.isTapStart);
			Assert.Null(Host.Find<AdfurikunSampleC>().slot);
		}

		[Fact]
		public void OnAndroidTheMoviePlaysBeforeThePanelAndClosingShowsNativeSlot0(){
			PlayerPrefs.SetInt("Language", 1);
			Begin(RuntimePlatform.Android);
			Steps("HintScript.PushHintButton");
			Assert.Equal(1, Host.Find<AdfurikunMovieInterstitialUtility>().moviePlays);
			Assert.True(Shown("HintPanel"));
			Assert.Equal("Tap&move 2 stones\non the floor.", Text("HintPanelText"));
			Steps("HintScript.CloaseHint");
			AdfurikunSampleC ad = Host.Find<AdfurikunSampleC>();
			Assert.Equal(new[]{0, 0}, ad.slot);
			Assert.True(ad.shown);
		}

		[Fact]
		public void TheLowestUnsolvedStageGivesTheHintLevel(){
			Begin();
			// The listed stage flags in order. HintLevel is the index of the first one still 0:
			// with flags 4 and 6 set, the level is 2. Once all 15 are set the level is -1, and the
			// hint button then opens no panel.
			int[] stages = {4, 6, 8, 26, 33, 35, 42, 44, 46, 48, 51, 53, 60, 58, 65};
			for(int level = 0; level < stages.Length; level++){
				Hint.SetHintLevel();
				Assert.Equal(level, Hint.HintLevel);
				Flags[stages[level]] = 1;
			}
			Steps("HintScript.PushHintButton");
			Assert.Equal(-1, Hint.HintLevel);
			Assert.False(Shown("HintPanel"));
			Assert.True(Gui.isTapStart);
		}

		[Fact]
		public void BackToTheTitleDisposesTheNativeAdAndLoadsNYTitle(){
			Begin();
			AudioSource sound = Host.Find<AudioSource>();
			AdfurikunSampleC ad = Host.Find<AdfurikunSampleC>();
			Steps("HintScript.PushBackMenu");
			Assert.Contains(sound.played, c => c.name == "se0");
			Assert.True(ad.disposed);
			Assert.Equal("NYTitle", Host.Scene);
			Assert.NotNull(Host.Find<HowToScript>());
			Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
		}

		[Fact]
		public void SoundAndScreenHelpers(){
			Begin();
			Host.Find<AudioSource>().mute = true;
			Steps("HintScript.SetMuteFalseSendGuiM");
			Assert.False(Host.Find<AudioSource>().mute);

			Hint.ScreenOrientationPortrait();
			// At 0.9 seconds the screen still rotates freely, and by 1.1 seconds it is locked to
			// portrait.
			Host.Run(0.9f);
			Assert.Equal(ScreenOrientation.AutoRotation, Screen.orientation);
			Host.Run(0.2f);
			Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);

			string[] helpers = {"PushPuzzleButtonSound", "PushPuzzleOpenSound", "PushPuzzleCloseSound", "PushPuzzleOkSound",
				"PushPuzzleOkOpenSound", "GachaCoinSound", "GachaKaitenSound", "GachaSound", "BreakeButaSound"};
			// Each helper is paired with the clip at the same index, so PushPuzzleButtonSound
			// should add one play of se24 and BreakeButaSound one of se17.
			int[] clips = {24, 13, 19, 10, 11, 16, 14, 15, 17};
			for(int i = 0; i < helpers.Length; i++){
				int before = Played("se" + clips[i]);
				Steps("PuzzleScript." + helpers[i]);
				Assert.Equal(before + 1, Played("se" + clips[i]));
			}
		}
	}
}
