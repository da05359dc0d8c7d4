/*
 * Builds each scene in code as a tree of placeholder GameObjects and fills the fields the scripts
 * read, then Wire links every public Link field by type. Build accepts game, title (also as
 * NYTitle, the name GuiManager loads) and inter, and throws ArgumentException for any other name.
 * Every GameObject registers itself with PlayerLoop when created, so the objects made here are
 * what Wire, the host's lookups and Print see. Game sets up 57 rooms with fixed children, the
 * labels, the hint panel, eleven puzzle panels filled through reflection, sounds and effect
 * prefabs.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Adfurikun;
using SocialConnector;

namespace NewYearName{
	/// <summary>
	/// Builds the game, title and inter scenes in code from placeholder objects, in place of the
	/// engine's scene files. Art and sounds are blank placeholders.
	/// </summary>
	public static class Scenes {
		// Every child name that the scripts Find under a room and under a room's UI.
		static readonly string[] RoomChildren = {"A","B","C","D","E","F","G","H","I","J","K","L","M","N","O","P","Q","R","S",
			"B (2)","C (3)","G (1)","Pos","Pos2","ZZCoin","ZZCoin2","X0","XX1","XXX2","XXXX3","Z0","ZZ1","ZZZ2","ZZZZ3","Z3","ZZ2","ZZZ0","ZZZZ1"};
		static readonly string[] RoomUIChildren = {"4","5","14","20","27","59","61"};
		// Each puzzle's name, dial count and sprites per dial, in panel order; enough sprites for its answer.
		static readonly object[][] Puzzles = {
			new object[]{"Katana",5,9}, new object[]{"Ume",6,4}, new object[]{"Sai",3,9}, new object[]{"Jyu",4,11},
			new object[]{"Tou",3,6}, new object[]{"Han",8,5}, new object[]{"Ougi",4,5}, new object[]{"Ichi",3,6},
			new object[]{"Hako",4,5}, new object[]{"Can",3,8}, new object[]{"Koma",6,4}};
		/// <summary>
		/// GuiManager's RoomObj and RoomUIObj both get this length, one room and one room UI per
		/// index 0 to 56.
		/// </summary>
		public const int RoomCount = 57;

		public static void Build(string scene){
			if(scene == "game") Game();
			else if(scene == "title" || scene == "NYTitle") Title();
			else if(scene == "inter") Inter();
			else throw new System.ArgumentException("no scene " + scene);
			// Wire runs last, since it can only link to behaviours already created.
			Wire();
		}

		/// <summary>
		/// Passing typeof(RectTransform) gives the object a RectTransform; a null parent makes a
		/// root object.
		/// </summary>
		static GameObject Obj(string name, GameObject parent, bool active = true, params System.Type[] types){
			GameObject go = new GameObject(name, types);
			if(parent != null) go.transform.parent = parent.transform;
			go.SetActive(active);
			return go;
		}

		static T Add<T>(string name, GameObject parent) where T : Component, new() {
			return Obj(name, parent).AddComponent<T>();
		}

		static Text Label(string name, GameObject parent, string text = ""){
			Text t = Add<Text>(name, parent);
			t.text = text;
			return t;
		}

		static AudioClip[] Clips(){
			AudioClip[] clips = new AudioClip[25];
			// Named se0 to se24, so the sound counts in Print show which index played.
			for(int i = 0; i < clips.Length; i++) clips[i] = new AudioClip { name = "se" + i };
			return clips;
		}

		static Sprite[] Sprites(string name, int n){
			Sprite[] s = new Sprite[n];
			// Names are the given name plus index, such as KatanaA0 to KatanaA8.
			for(int i = 0; i < n; i++) s[i] = new Sprite { name = name + i };
			return s;
		}

		// Sets each script's Link... fields to the scene's component of that type, as the scene file does.
		static void Wire(){
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach(GameObject go in PlayerLoop.Objects){
				// Only each object's first MonoBehaviour is gathered, so a second script on one
				// object is neither wired nor a wiring target.
				MonoBehaviour b = go.GetComponent<MonoBehaviour>();
				if(b != null) all.Add(b);
			}
			foreach(MonoBehaviour c in all){
				foreach(FieldInfo f in c.GetType().GetFields()){
					// Only public fields named Link... are filled, with the first gathered
					// behaviour of an assignable type; a field with no match keeps its value.
					if(!f.Name.StartsWith("Link")) continue;
					foreach(MonoBehaviour target in all){
						if(f.FieldType.IsInstanceOfType(target)){ f.SetValue(c, target); break; }
					}
				}
			}
		}

		static void Game(){
			GameObject scripts = Obj("Scripts", null);
			GuiManager gui = Add<GuiManager>("GuiManager", scripts);
			ChangeRoom change = Add<ChangeRoom>("ChangeRoom", scripts);
			PuzzleScript puzzle = Add<PuzzleScript>("PuzzleScript", scripts);
			HintScript hint = Add<HintScript>("HintScript", scripts);
			TextController text = Add<TextController>("TextController", scripts);
			SoundScript sound = Add<SoundScript>("SoundScript", scripts);
			// GuiManager.SetMuteFalse and Print reach the sound through the AudioSource on this
			// object.
			sound.gameObject.AddComponent<AudioSource>();
			Add<SetNativeAd>("SetNativeAd", scripts);
			// Ten item slots, indices 0 to 9; Print lists the nonzero ones.
			Add<ItemBox>("ItemBox", scripts).ItemFlag = new int[10];
			Add<UnityAds>("UnityAds", scripts);
			Add<SocialCon>("SocialCon", scripts);
			Add<AdfurikunSampleC>("AdfuriNative", scripts);
			// UnityAds finds this object with GameObject.Find by exactly this name.
			Add<AdfurikunMovieInterstitialUtility>("AdfurikunMovieInterstitialUtility", scripts);

			gui.RoomObj = new GameObject[RoomCount];
			gui.RoomUIObj = new GameObject[RoomCount];
			for(int i = 0; i < RoomCount; i++){
				gui.RoomObj[i] = Obj("Room" + i, null);
				// Every room gets all the child names plus 0 to 26, inactive, whether or not that
				// room uses them.
				foreach(string n in RoomChildren) Obj(n, gui.RoomObj[i], false);
				for(int k = 0; k <= 26; k++) Obj(k.ToString(), gui.RoomObj[i], false);
				gui.RoomUIObj[i] = Obj("RoomUI" + i, null);
				foreach(string n in RoomUIChildren) Obj(n, gui.RoomUIObj[i], false).AddComponent<Image>();
				// The UI children "-1" to "-89" get Images like the named ones.
				for(int k = 1; k <= 89; k++) Obj("-" + k, gui.RoomUIObj[i], false).AddComponent<Image>();
			}
			gui.EffPosObj = Obj("EffPos", null);
			foreach(string n in new[]{"35", "39"}){
				GameObject p = Obj(n, gui.EffPosObj);
				// Under 35 the two positions are (0, 1, 0) and (1, 1, 0); under 39, (0, 2, 0) and
				// (1, 2, 0).
				for(int k = 0; k < 2; k++) Obj(k.ToString(), p).transform.position = new Vector3(k, n == "35" ? 1 : 2, 0);
			}
			change.CanvasCameraObj = Obj("CanvasCamera", null);
			change.CanvasCameraObj.transform.position = new Vector3(0, 0, -10);

			gui.UIRootObj = Obj("UIRoot", null);
			hint.HintText = Label("HintText", gui.UIRootObj);
			gui.TapText = Label("TapText", gui.UIRootObj);
			gui.TimeText = Label("TimeText", gui.UIRootObj);
			gui.TextUiObj = Obj("TextUI", null, false);
			// uiText is private, so it is set through reflection with NonPublic instance flags.
			typeof(TextController).GetField("uiText", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(text, Label("StoryText", gui.TextUiObj));
			hint.HintPanel = Obj("HintPanel", null, false);
			hint.HintPanelTextObj = Label("HintPanelText", hint.HintPanel).gameObject;
			hint.PageText = Label("PageText", hint.HintPanel);
			hint.NextButton = Obj("NextButton", hint.HintPanel);
			hint.PreButton = Obj("PreButton", hint.HintPanel);

			// The root starts hidden with its panels active; GuiManager.StartOpenPuzzle shows it.
			puzzle.PuzzleObj = Obj("Puzzle", null, false);
			puzzle.PanelObj = new GameObject[Puzzles.Length];
			// Each name n needs public PuzzleScript fields NY{n}Sprite plus a dial letter,
			// NY{n}Image and NY{n}: Ume fills NYUmeSpriteA to NYUmeSpriteF with 4 sprites each,
			// NYUmeImage with six dial objects and NYUme with six zeros.
			for(int p = 0; p < Puzzles.Length; p++){
				string n = (string)Puzzles[p][0];
				int dials = (int)Puzzles[p][1];
				puzzle.PanelObj[p] = Obj("Panel" + p, puzzle.PuzzleObj);
				GameObject[] images = new GameObject[dials];
				for(int d = 0; d < dials; d++){
					images[d] = Obj("Dial" + d, puzzle.PanelObj[p]);
					images[d].AddComponent<Image>();
					typeof(PuzzleScript).GetField("NY" + n + "Sprite" + (char)('A' + d)).SetValue(puzzle, Sprites(n + (char)('A' + d), (int)Puzzles[p][2]));
				}
				typeof(PuzzleScript).GetField("NY" + n + "Image").SetValue(puzzle, images);
				typeof(PuzzleScript).GetField("NY" + n).SetValue(puzzle, new int[dials]);
			}

			sound.AudioClipSound = Clips();
			// Print lists effects only under EffRoot, and Prefabs is among its hidden names, so
			// these templates never show there.
			GameObject prefabs = Obj("Prefabs", null, false);
			sound.Eff = new GameObject[6];
			for(int i = 0; i < sound.Eff.Length; i++){
				sound.Eff[i] = Obj("Eff" + i, prefabs);
				sound.Eff[i].AddComponent<ParticleSystem>();
			}
			sound.EffObj = Obj("EffRoot", null);
		}

		static void Title(){
			GameObject scripts = Obj("Scripts", null);
			TitleScript title = Add<TitleScript>("TitleScript", scripts);
			title.gameObject.AddComponent<AudioSource>();
			title.AudioClipSound = Clips();
			HowToScript how = Add<HowToScript>("HowToScript", scripts);
			how.StartMenuObj = Obj("StartMenu", null);
			GameObject root = how.HowToRootObj = Obj("HowToRoot", null);
			how.PageText = Label("PageText", root);
			how.LeftButtonObj = Obj("LeftButton", root);
			how.RightButtonObj = Obj("RightButton", root);
			// Each page's pictures and text stand under its background, which the script shows.
			GameObject[] pages = how.BGImageObj = new[]{ Obj("BG0", root), Obj("BG1", root) };
			how.HowToText = new[]{ Label("HowToText0", pages[0]), Label("HowToText1", pages[1]) };
			how.HowToTextJ = new[]{ "how-to page 1 (Japanese)", "how-to page 2 (Japanese)" };
			how.HowToTextE = new[]{ "how-to page 1 (English)", "how-to page 2 (English)" };
			how.YubiImageRoot = Obj("Yubi", pages[0]);
			how.YubiImage = new[]{ Obj("Yubi0", how.YubiImageRoot), Obj("Yubi1", how.YubiImageRoot) };
			// This and KeyImage get RectTransforms, so Print shows their anchored position and
			// scale.
			how.YubiImageRoot1 = Obj("YubiB", pages[1], true, typeof(RectTransform));
			how.YubiImage1 = new[]{ Obj("YubiB0", how.YubiImageRoot1), Obj("YubiB1", how.YubiImageRoot1) };
			how.KeyImageObj = Obj("KeyImage", pages[1], true, typeof(RectTransform));
			how.UseItemImageObj = Obj("UseItem", pages[1]);
			how.UseDoorObj = Obj("UseDoor", pages[1]);
			how.YubiPos = Marks("YubiPos", root, 4);
			how.KeyPos = Marks("KeyPos", root, 3);
		}

		/// <summary>
		/// Hidden marks at (100 * i, -50 * i): four finger marks run from (0, 0) to (300, -150),
		/// three key marks to (200, -100).
		/// </summary>
		static RectTransform[] Marks(string name, GameObject parent, int n){
			RectTransform[] marks = new RectTransform[n];
			for(int i = 0; i < n; i++){
				marks[i] = (RectTransform)Obj(name + i, parent, false, typeof(RectTransform)).transform;
				marks[i].anchoredPosition = new Vector2(100 * i, -50 * i);
			}
			return marks;
		}

		static void Inter(){
			GameObject scripts = Obj("Scripts", null);
			InterScript inter = Add<InterScript>("InterScript", scripts);
			inter.gameObject.AddComponent<AudioSource>();
			inter.AudioClipSound = Clips();
			// The labels are root objects with no parent.
			inter.APSText = Label("APSText", null);
			inter.RevText = Label("RevText", null);
			inter.HomeText = Label("HomeText", null);
			Add<AdfurikunMovieInterstitialUtility>("AdfurikunMovieInterstitialUtility", scripts);
		}
	}
}
