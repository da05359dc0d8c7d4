/*
 * Drives ChangeRoom's flag and check calls, then reads which room objects, UI spots, in-memory
 * flags and saved keys result. The covered cases are the four-flag cycles, the combined reveals,
 * the item checks, the base-3 variant, the balance and the pooled effects. Some tests set flags or
 * show objects directly to set up a check without playing through.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace NewYearName.Tests{
	public class RoomTests : Play {
		[Fact]
		public void EachFourFlagCycleResetsItselfAndOffersItsFirstSpotAgain(){
			Begin();
			foreach(int first in new[]{9, 13, 17, 21}){
				// Flags 9 to 16 have their spots under RoomUI10 and flags 17 to 24 under RoomUI11.
				string ui = first < 17 ? "RoomUI10/-" : "RoomUI11/-";
				// For a cycle starting at 9, setting 9, 10 and 11 shows the spot for 12 and hides
				// the one for 9. Setting 12 then zeroes all four in memory and in both keys, and
				// brings back the spot for 9.
				Steps("ChangeRoom.SetChangeRoom:" + first, "ChangeRoom.SetChangeRoom:" + (first + 1), "ChangeRoom.SetChangeRoom:" + (first + 2));
				Assert.True(Shown(ui + (first + 3)));
				Assert.False(Shown(ui + first));
				Steps("ChangeRoom.SetChangeRoom:" + (first + 3));
				for(int f = first; f < first + 4; f++){
					Assert.Equal(0, Flags[f] + Saved("NazoFlag" + f) + Saved("NazoFlagBak" + f));
				}
				Assert.True(Shown(ui + first));
				Assert.False(Shown(ui + (first + 3)));
			}
			// After the four cycles, none of Room2's direct children is active.
			Assert.DoesNotContain(Host.FindObject("Room2").transform.Cast<Transform>(), t => t.gameObject.activeSelf);
		}

		[Fact]
		public void FourFlagsTogetherRevealTheSetsInRooms17And29(){
			Begin();
			// Three flags from each of the groups 36 to 39 and 54 to 57 show only the D sets. The
			// fourth flag of each group reveals the F sets and hides B and E.
			Steps("ChangeRoom.SetChangeRoom:36", "ChangeRoom.SetChangeRoom:37", "ChangeRoom.SetChangeRoom:38",
				"ChangeRoom.SetChangeRoom:54", "ChangeRoom.SetChangeRoom:55", "ChangeRoom.SetChangeRoom:56");
			Assert.False(Shown("Room17/F") || Shown("Room29/F"));
			Assert.True(Shown("Room17/D") && Shown("Room29/D"));
			Steps("ChangeRoom.SetChangeRoom:39", "ChangeRoom.SetChangeRoom:57");
			Assert.True(Shown("Room17/F") && Shown("Room1/I") && Shown("RoomUI17/-40"));
			Assert.True(Shown("Room29/F") && Shown("Room3/N") && Shown("RoomUI29/-58"));
			Assert.False(Shown("Room17/B") || Shown("Room17/E") || Shown("Room29/B") || Shown("Room3/M"));
		}

		[Fact]
		public void ItemChecksRevealTheirSetsWhenTheirPiecesAreThere(){
			Begin();
			// CheckHoshiYuki reveals its set only once both flags 34 and 35 are set.
			Steps("ChangeRoom.SetChangeRoom:34", "ChangeRoom.CheckHoshiYuki");
			Assert.False(Shown("Room9/D"));
			Steps("ChangeRoom.SetChangeRoom:35", "ChangeRoom.CheckHoshiYuki");
			Assert.True(Shown("Room9/D") && Shown("Room32/D") && Shown("RoomUI32/-36"));

			// These flags are set in memory only; the save is not touched.
			foreach(int f in new[]{10, 11, 12, 13}) Flags[f] = 1;
			Steps("ChangeRoom.CheckPresent");
			Assert.True(Shown("Room0/F") && Shown("Room22/F") && Shown("RoomUI22/-14"));

			Steps("ChangeRoom.InuChange:1");
			Assert.True(Shown("Room3/C") && Shown("Room4/B") && Shown("RoomUI4/20"));
			Steps("ChangeRoom.InuChange:0");
			Assert.False(Shown("Room3/C") || Shown("Room4/B"));

			// Shows the pieces these checks look for and sets the flags they consume. Afterwards
			// 47, 49, 51 and 53 are back at 0, 55 is set and backed up, and 42 and 58 are set.
			foreach(string s in new[]{"X0", "XX1", "XXX2", "XXXX3"}) Show("Room22/" + s);
			foreach(string s in new[]{"Z0", "ZZ1", "ZZZ2", "ZZZZ3"}){ Show("Room21/" + s); Show("Room23/" + s); }
			foreach(int f in new[]{47, 49, 51, 53}) Flags[f] = 1;
			Steps("ChangeRoom.CheckCookie", "ChangeRoom.CheckPenPen", "ChangeRoom.CheckDoll");
			Assert.Equal(new[]{0, 0, 0, 0, 1}, new[]{47, 49, 51, 53, 55}.Select(f => Flags[f]));
			Assert.Equal(1, Saved("NazoFlagBak55"));
			Assert.True(Shown("Room22/B") && Shown("Room3/F") && Shown("RoomUI22/-64"));
			Assert.Equal(new[]{0, 1, 1}, new[]{Flags[34], Flags[42], Flags[58]});
			Assert.True(Shown("Room3/E") && Shown("RoomUI21/-57") && Shown("Room2/J") && Shown("RoomUI23/-59"));
		}

		/// <summary>
		/// CheckColorItem needs all of J, K, L and M shown before it sets flag 61 and shows O.
		/// </summary>
		[Fact]
		public void CheckColorItemFiresOnceWhenJToMAreShown(){
			Begin();
			foreach(string s in new[]{"J", "K", "L"}) Show("Room2/" + s);
			Steps("ChangeRoom.CheckColorItem");
			Assert.Equal(0, Flags[61]);
			Show("Room2/M");
			Steps("ChangeRoom.CheckColorItem");
			Assert.Equal(new[]{1, 1, 1}, new[]{Flags[61], Saved("NazoFlag61"), Saved("NazoFlagBak61")});
			Assert.True(Shown("Room2/O") && Shown("RoomUI2/14"));
			Show("Room2/O", false);
			// A later call leaves O hidden once flag 61 is set.
			Steps("ChangeRoom.CheckColorItem");
			Assert.False(Shown("Room2/O"));
		}

		[Fact]
		public void CheckHikidashiSetsFlag52WithAllOfCToGAndClearsItOtherwise(){
			Begin();
			foreach(string s in new[]{"C", "D", "E", "F", "G"}) Show("Room15/" + s);
			Steps("ChangeRoom.CheckHikidashi");
			Assert.Equal(new[]{1, 1}, new[]{Flags[52], Saved("NazoFlagBak52")});
			Assert.True(Shown("RoomUI15/-53"));
			Show("Room15/G", false);
			Steps("ChangeRoom.CheckHikidashi");
			Assert.Equal(new[]{0, 0}, new[]{Flags[52], Saved("NazoFlag52")});
			Assert.False(Shown("RoomUI15/-53"));
		}

		[Fact]
		public void CheckKasaShowsTheOneVariantReadFromFlags34To36InBase3(){
			Begin();
			Steps("ChangeRoom.CheckKasa");
			Assert.True(Shown("Room0/0"));
			// Flag 34 is the leading digit, so 1, 2, 0 read as 1·9 + 2·3 + 0 = 15. That is the
			// only one of Room0/0 to Room0/26 shown.
			Flags[34] = 1; Flags[35] = 2;
			Steps("ChangeRoom.CheckKasa");
			Assert.Equal(new[]{"15"}, Enumerable.Range(0, 27).Select(i => i.ToString()).Where(i => Shown("Room0/" + i)));
			// 3 is not a base-3 digit, and then no variant is shown.
			Flags[36] = 3;
			Steps("ChangeRoom.CheckKasa");
			Assert.DoesNotContain(Enumerable.Range(0, 27), i => Shown("Room0/" + i));
		}

		[Fact]
		public void CheckFoodNeedsFlag44(){
			Begin();
			// Even with all four food pieces shown, CheckFood does nothing until flag 44 is set.
			foreach(string s in new[]{"Z3", "ZZ2", "ZZZ0", "ZZZZ1"}) Show("Room16/" + s);
			Steps("ChangeRoom.CheckFood");
			Assert.Equal(0, Flags[73]);
			Flags[44] = 1;
			Steps("ChangeRoom.CheckFood");
			Assert.Equal(new[]{1, 1}, new[]{Flags[73], Saved("NazoFlag73")});
			Assert.True(Shown("Room16/E") && Shown("Room3/D") && Shown("RoomUI16/-74"));
		}

		[Fact]
		public void CandyLeftAndItemRightCompleteTheBalance(){
			Begin();
			ItemBox box = Host.Find<ItemBox>();
			// With item 3 held, pressing L sets the left pan; a second press on L undoes it.
			Steps("set:ItemBox.ItemFlag[3]=1", "ChangeRoom.SetTenBin:L");
			Assert.True(Shown("Room39/B") && Shown("Room5/E") && Shown("Room0/F"));
			Steps("ChangeRoom.SetTenBin:L");
			Assert.False(Shown("Room39/B") || Shown("Room5/E") || Shown("Room0/F"));
			Steps("ChangeRoom.SetTenBin:L", "set:ItemBox.ItemFlag[3]=0", "set:ItemBox.ItemFlag[4]=1");
			// SetTenBin is called here with the R object found in the scene, and the stage then
			// holds input until Host.Stretch has passed.
			Change.SetTenBin(Host.FindObject("R"));
			Assert.True(Shown("Room39/F") && Shown("Room5/I") && Shown("Room0/J"));
			Assert.False(Gui.isMove);
			Host.Run(Host.Stretch);
			Assert.False(Shown("Room39/B") || Shown("Room39/F") || Shown("Room5/E") || Shown("Room0/J"));
			Assert.True(Shown("Room39/H") && Shown("Room5/K") && Shown("Room0/L") && Shown("RoomUI39/-16"));
			// Completing the balance uses up both items.
			Assert.Equal(0, box.ItemFlag[3] + box.ItemFlag[4]);
			Assert.True(Gui.isMove);
		}

		[Fact]
		public void AnEffectIsPlacedTowardTheCameraScaledAndHiddenAfter3Seconds(){
			Begin();
			// Effect 2 is placed from object 35. The clone lands at (0.5, 0.6, -5) with a scale of
			// 3 and is hidden between 2.9 and 3.1 seconds.
			Change.SetEffect(Host.FindObject("35"), "1", 2, 3f, 0.5f);
			GameObject[] pool = Host.FindObject("EffRoot").transform.Cast<Transform>().Select(t => t.gameObject).ToArray();
			GameObject clone = pool[6];
			Assert.Equal("Eff2(Clone)", clone.name);
			Assert.True(clone.activeSelf && clone.GetComponent<ParticleSystem>().isPlaying);
			Assert.Equal("(0.5, 0.6, -5)", clone.transform.position.ToString());
			Assert.Equal(3f, clone.transform.localScale.x);
			Host.Run(2.9f);
			Assert.True(clone.activeSelf);
			Host.Run(0.2f);
			Assert.False(clone.activeSelf);
		}

		[Fact]
		public void TheEffectPoolReusesItsThreeSlotsInTurn(){
			Begin();
			SoundScript sound = Host.Find<SoundScript>();
			GameObject[] pool = Host.FindObject("EffRoot").transform.Cast<Transform>().Select(t => t.gameObject).ToArray();
			// 18 clones in groups of three per effect: effect 1 uses slots 3 to 5, and slot 6 is
			// the first clone of Eff2.
			Assert.Equal(18, pool.Length);
			for(int i = 1; i <= 4; i++) sound.PlayEff(new Vector3(i, 0, 0), 1, 0, 0);
			// The fourth play reuses the first slot, so the x positions read 4, 2 and 3.
			Assert.Equal(new[]{4f, 2f, 3f}, pool.Skip(3).Take(3).Select(c => c.transform.position.x));
			Assert.Equal(1f, pool[3].transform.localScale.x);
			Host.Run(Host.Stretch);
			Assert.True(pool[3].activeSelf);
			sound.StopEff();
			Assert.DoesNotContain(pool, c => c.GetComponent<ParticleSystem>().isPlaying);
			// EffNumFals(1) deactivates the three slots of effect 1, while StopEff only stops
			// every particle system.
			sound.EffNumFals(1);
			Assert.DoesNotContain(pool.Skip(3).Take(3), c => c.activeSelf);
		}
	}
}
