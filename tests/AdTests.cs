/*
 * Checks the native ad and the share action on each platform. The game is started as Android,
 * iPhone or the default Linux player, and each test reads the ad component's slot, shown,
 * loadCount and disposed fields, or the share call and its screenshot file, after each step.
 */
using System.IO;
using UnityEngine;
using Adfurikun;
using Xunit;

namespace NewYearName.Tests{
	public class AdTests : Play {
		[Fact]
		public void OnAndroidTheRoomPicksTheNativeSlotOnceInputIsUnlocked(){
			// Each pair is the saved room in NazoFlag0 and the native slot it should pick, with -1
			// for no slot. For example, {14, 1} should give slot {0, 1}, while room 0 leaves the
			// slot null and nothing shown.
			foreach(int[] room in new[]{new[]{2, 0}, new[]{14, 1}, new[]{15, 2}, new[]{0, -1}}){
				SaveFlag(0, room[0]);
				Host.Start("game", RuntimePlatform.Android);
				AdfurikunSampleC ad = Host.Find<AdfurikunSampleC>();
				Assert.Null(ad.slot);
				Steps("tap");
				// Input.Tap only sets a flag, and PlayerLoop.Frame clears it at the end of the
				// next frame, so just one frame sees this tap.
				Input.Tap();
				Host.Run(1.9f);
				// 1.9 seconds after the tap the ad is still hidden; it is only checked again after
				// a further Host.Stretch.
				Assert.False(ad.shown);
				Host.Run(Host.Stretch);
				Assert.Equal(room[1] < 0 ? null : new[]{0, room[1]}, ad.slot);
				Assert.Equal(room[1] >= 0, ad.shown);
				Assert.Equal(1, ad.loadCount);
			}
		}

		[Fact]
		public void NativeAdCallsOnAndroidAndNoneOnADesktop(){
			SaveFlag(0, 2);
			Begin();
			AdfurikunSampleC ad = Host.Find<AdfurikunSampleC>();
			// On the desktop player these two calls leave the slot unset and load nothing.
			Steps("SetNativeAd.SetPlayNativeAd:2", "SetNativeAd.DebugSetPlayNativeAd:1");
			Assert.Null(ad.slot);
			Assert.Equal(0, ad.loadCount);

			Begin(RuntimePlatform.IPhonePlayer);
			ad = Host.Find<AdfurikunSampleC>();
			Steps("SetNativeAd.SetPlayNativeAd:2");
			Assert.Equal(new[]{0, 2}, ad.slot);
			Steps("SetNativeAd.DebugSetPlayNativeAd:1");
			// The debug call overwrites the slot that the previous call set: {0, 2} becomes {1,
			// 0}.
			Assert.Equal(new[]{1, 0}, ad.slot);
			Steps("SetNativeAd.ColseNativeAd");
			Assert.False(ad.shown);
			Steps("SetNativeAd.QuitNativeAd");
			Assert.True(ad.disposed);
		}

		[Fact]
		public void OnAndroidShareSendsAFreshScreenshotAndNothingOnADesktop(){
			string image = Path.Combine(Application.persistentDataPath, "image.png");
			// A stale file written before the start shows two things: beginning the game deletes
			// it, and only Android writes a new one.
			File.WriteAllText(image, "old");
			Begin();
			Assert.False(File.Exists(image));
			Steps("SocialCon.SetShare");
			Assert.Null(SocialConnector.SocialConnector.shared);
			Assert.False(File.Exists(image));

			Begin(RuntimePlatform.Android);
			Steps("SocialCon.SetShare");
			Assert.Equal(new[]{"", "", image}, SocialConnector.SocialConnector.shared);
			Assert.True(File.Exists(image));
		}
	}
}
