/*
 * Base class for every test class: each instance points Application.persistentDataPath at a new
 * temporary folder, silences the host's output and deletes the folder on Dispose. It also maps the
 * plain save names used in tests onto the game's suffixed keys and wraps the host's start, step
 * and lookup calls. Parallel runs are turned off because PlayerLoop, Input and Application keep
 * static state shared by all tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NewYearName.Tests{
	// Each test plays with its own save folder, through the example's scenes and host.
	public abstract class Play : IDisposable {
		/// <summary>
		/// A new Guid per instance means no test reads files left by another.
		/// </summary>
		readonly string folder = Path.Combine(Path.GetTempPath(), "newyear-test-" + Guid.NewGuid());

		protected Play(){
			// This is set in the constructor, before any test starts the game, so the save folder
			// is in place before the game reads it.
			Application.persistentDataPath = folder;
			Host.Out = TextWriter.Null;
		}

		public void Dispose(){
			// The delete is recursive, which also removes the screenshots and other files the game
			// wrote there.
			Directory.Delete(folder, true);
		}

		// The game's key: "NazoFlag3" is saved as "NazoFlagNewYearSaveName3", "HintCount" as "HintCountNewYearSaveName".
		static string Key(string key){ return new Regex(@"\d*$").Replace(key, "NewYearSaveName$0", 1); }
		protected static void Save(string key, int value){ PlayerPrefs.SetInt(Key(key), value); }
		protected static int Saved(string key){ return PlayerPrefs.GetInt(Key(key), 0); }
		/// <summary>
		/// Flags are saved under both the main key and the Bak key, because the start tests show
		/// that the game reads both.
		/// </summary>
		protected static void SaveFlag(int i, int value){ Save("NazoFlag" + i, value); Save("NazoFlagBak" + i, value); }

		// The game started, with the opening story tapped through.
		protected static void Begin(RuntimePlatform platform = RuntimePlatform.LinuxPlayer){
			Host.Start("game", platform);
			// The first tap shows the continue line and the second one unlocks input.
			Steps("tap", "tap");
		}

		protected static void Steps(params string[] steps){
			foreach(string s in steps) Host.Step(s);
		}

		protected static GuiManager Gui { get { return Host.Find<GuiManager>(); } }
		protected static ChangeRoom Change { get { return Host.Find<ChangeRoom>(); } }
		protected static int[] Flags { get { return Change.NazoFlag; } }
		protected static bool Shown(string path){ return Host.FindObject(path).activeSelf; }
		protected static void Show(string path, bool on = true){ Host.FindObject(path).SetActive(on); }
		protected static string Text(string name){ return Host.FindObject(name).GetComponent<Text>().text; }
		protected static int Played(string clip){ return Host.Find<AudioSource>().played.Count(c => c.name == clip); }
	}
}
