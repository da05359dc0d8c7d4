/*
 * Checks the title scene's how-to pages and the interstitial scene. The pages show text in the
 * chosen language, the page buttons and backgrounds change with the page, and a close goes back to
 * the menu. The interstitial plays its movie at start, opens the store for the platform and goes
 * back to the title.
 */
using UnityEngine;
using Xunit;

namespace NewYearName.Tests{
	public class TitleTests : Play {
		[Fact]
		public void HowToPlayPagesInTheChosenLanguageAndClosesBackToTheMenu(){
			Host.Start("title");
			Steps("HowToScript.PushHowToButton");
			Assert.True(Shown("HowToRoot"));
			Assert.False(Shown("StartMenu") || Shown("LeftButton"));
			// Language is unset here, and the page text is Japanese.
			Assert.Equal("how-to page 1 (Japanese)", Text("HowToText0"));
			Assert.Equal("1/2", Text("PageText"));
			// After half a second the finger image has moved from Yubi0 to Yubi1.
			Host.Run(0.5f);
			Assert.True(Shown("Yubi1") && !Shown("Yubi0"));

			Steps("HowToScript.PushRightButton");
			Assert.Equal("2/2", Text("PageText"));
			Assert.True(Shown("LeftButton") && Shown("BG1"));
			Assert.False(Shown("RightButton") || Shown("BG0"));
			Steps("HowToScript.PushLeftButton");
			Assert.Equal("1/2", Text("PageText"));
			Assert.True(Shown("RightButton") && Shown("BG0"));
			Steps("HowToScript.PushCloseButton");
			Assert.False(Shown("HowToRoot"));
			Assert.True(Shown("StartMenu"));
			// One se0 per button step so far, four in all.
			Assert.Equal(4, Played("se0"));

			// The language is read again each time the pages are opened.
			PlayerPrefs.SetInt("Language", 1);
			Steps("HowToScript.PushHowToButton");
			Assert.Equal("how-to page 2 (English)", Text("HowToText1"));
		}

		[Fact]
		public void TheInterstitialScreenPlaysTheMovieOpensTheStoresAndGoesBack(){
			PlayerPrefs.SetInt("Language", 1);
			Host.Start("inter");
			Assert.Equal("Please\nreview", Text("RevText"));
			Assert.Equal("Back to\nHome", Text("HomeText"));
			Assert.Equal(1, Host.Find<AdfurikunMovieInterstitialUtility>().moviePlays);
			Steps("InterScript.PushApButton");
			Assert.StartsWith("https://play.google.com/store/apps/developer", Application.openedURL);
			// The Escape key returns to the title, just as SetLoadTitle does below.
			Steps("key:Escape");
			Assert.Equal("NYTitle", Host.Scene);

			Host.Start("inter", RuntimePlatform.IPhonePlayer);
			// On iPhone the other-apps label reads "Play\nother\napps", and the review button
			// opens an iTunes link.
			Assert.Equal("Play\nother\napps", Text("APSText"));
			Steps("InterScript.PushRevewButton");
			Assert.StartsWith("https://itunes.apple.com/us/app/", Application.openedURL);
			Steps("InterScript.SetLoadTitle");
			Assert.Equal("NYTitle", Host.Scene);
			Assert.Equal(ScreenOrientation.Portrait, Screen.orientation);
		}
	}
}
