/*
 * Drives the scripts without the engine: Start resets shared statics, builds a scene and runs
 * frames, and each Step parses one command to run time, tap, press a key, set a field, toggle an
 * object or call a method by reflection, then for every verb but wait runs Stretch more seconds.
 * Run advances PlayerLoop frame by frame and switches to any scene a script requests, printing the
 * old screen first. Lookups go through PlayerLoop.Objects, and Print writes a text snapshot of
 * that state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Adfurikun;

namespace NewYearName{
	/// <summary>
	/// Does the engine's part for the start and the tests: builds a scene, runs the frames, delivers
	/// clicks, taps and keys, and prints the screen.
	/// </summary>
	public static class Host {
		// Simulated seconds run after each step: by default enough for typing and the scripts' coroutines.
		// The start's --step sets it.
		public static float Stretch = 4f;
		public static string Scene;
		public static TextWriter Out = Console.Out;

		// A fresh start, as a new run of the program: the save in the data folder stays.
		public static void Start(string scene, RuntimePlatform platform = RuntimePlatform.LinuxPlayer){
			// Clearing these statics before Load keeps a request, orientation, opened URL or share
			// left by an earlier Start out of the new run; the save file is not touched.
			PlayerLoop.Reset();
			SceneManager.requestedScene = null;
			Screen.orientation = ScreenOrientation.AutoRotation;
			Application.openedURL = null;
			SocialConnector.SocialConnector.shared = null;
			Application.platform = platform;
			Load(scene);
			Run(Stretch);
		}

		static void Load(string scene){
			PlayerLoop.Clear();
			Scene = scene;
			Scenes.Build(scene);
		}

		// Runs frames for the given simulated seconds; a scene the scripts load is built and play goes on there.
		public static void Run(float seconds){
			// Frames are the seconds over the step, rounded: at a 0.02 s step, Stretch 4 gives 200
			// frames, and half a step or less gives none.
			int frames = (int)Math.Round(seconds / Time.deltaTime);
			for(int i = 0; i < frames; i++){
				PlayerLoop.Frame();
				// A scene load asked for during a frame takes effect after that frame, and the
				// frames left in this call then run in the new scene.
				if(SceneManager.requestedScene != null){
					Print(Out);
					Out.WriteLine("scene loaded: " + SceneManager.requestedScene);
					Load(SceneManager.requestedScene);
					SceneManager.requestedScene = null;
				}
			}
		}

		// tap, key:NAME, wait:SECONDS, set:Component.Field[index]=value, show:PATH, hide:PATH, or a
		// click Component.Method[:arg,arg...].
		public static void Step(string step){
			// Splits at the first colon only: "wait:1.5" gives verb wait and argument 1.5,
			// "GuiManager.SetNativeRoom:3" a click with argument 3, and a step without a colon has
			// a null argument.
			string arg = step.Contains(':') ? step.Substring(step.IndexOf(':') + 1) : null;
			string verb = arg == null ? step : step.Substring(0, step.IndexOf(':'));
			if(verb == "wait"){
				// Returns before the trailing Run, so wait runs just its own seconds, read with a
				// point as decimal separator in any locale.
				Run(float.Parse(arg, CultureInfo.InvariantCulture));
				return;
			}
			if(verb == "tap") Input.Tap();
			else if(verb == "key") Input.Press((KeyCode)Enum.Parse(typeof(KeyCode), arg));
			else if(verb == "set") Set(arg);
			else if(verb == "show" || verb == "hide") FindObject(arg).SetActive(verb == "show");
			else Click(verb, arg);
			Run(Stretch);
		}

		// A button's OnClick: the handler by name, with its arguments converted to the parameters.
		static void Click(string target, string arg){
			// The target is "Component.Method"; without a dot Substring throws
			// ArgumentOutOfRangeException, which Program catches as an ArgumentException.
			int dot = target.IndexOf('.');
			Component c = FindComponent(target.Substring(0, dot));
			MethodInfo m = c.GetType().GetMethod(target.Substring(dot + 1)) ?? throw new ArgumentException("no method " + target);
			string[] args = arg == null ? new string[0] : arg.Split(',');
			ParameterInfo[] ps = m.GetParameters();
			object[] values = new object[ps.Length];
			for(int i = 0; i < ps.Length; i++){
				// Missing arguments are passed as null, which Invoke turns into the default for a
				// value-type parameter; extra ones are ignored.
				values[i] = i < args.Length ? Convert(args[i], ps[i].ParameterType) : null;
			}
			try {
				m.Invoke(c, values);
			} catch(TargetInvocationException e){
				// Rethrows the handler's own exception with its stack, so an ArgumentException
				// from a script reaches Program as itself, not wrapped.
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		// The inspector's part: Component.Field=value, or Component.Field[index]=value for an array.
		static void Set(string arg){
			// Example: "ItemBox.ItemFlag[3]=1" gives dot 7, br 16 and eq 19, so the name is
			// ItemFlag and element 3 becomes 1; without a bracket the name ends at the equals
			// sign.
			int dot = arg.IndexOf('.'), eq = arg.IndexOf('='), br = arg.IndexOf('[');
			Component c = FindComponent(arg.Substring(0, dot));
			string name = arg.Substring(dot + 1, (br < 0 ? eq : br) - dot - 1);
			FieldInfo f = c.GetType().GetField(name) ?? throw new ArgumentException("no field " + name);
			string value = arg.Substring(eq + 1);
			if(br < 0){
				f.SetValue(c, Convert(value, f.FieldType));
			}else{
				Array a = (Array)f.GetValue(c);
				a.SetValue(Convert(value, f.FieldType.GetElementType()), int.Parse(arg.Substring(br + 1, arg.IndexOf(']') - br - 1)));
			}
		}

		static object Convert(string s, Type t){
			if(t == typeof(GameObject)) return FindObject(s);
			if(t == typeof(string)) return s;
			return System.Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
		}

		public static T Find<T>() where T : Component {
			return PlayerLoop.Objects.Select(go => go.GetComponent<T>()).FirstOrDefault(c => c != null);
		}

		static Component FindComponent(string type){
			foreach(GameObject go in PlayerLoop.Objects){
				// Matches the runtime type's short name exactly, so a base class name or a
				// namespace-qualified name finds nothing.
				Component c = go.GetComponents<Component>().FirstOrDefault(k => k.GetType().Name == type);
				if(c != null) return c;
			}
			throw new ArgumentException("no component " + type);
		}

		// An object by name (an active one first), then its children by name: "Room15/G".
		public static GameObject FindObject(string path){
			string[] names = path.Split('/');
			// Later parts search direct children, active or not, so "Room15/G" finds G under
			// Room15 even while G is hidden.
			GameObject go = GameObject.Find(names[0]) ?? PlayerLoop.Objects.FirstOrDefault(o => o.name == names[0]);
			for(int i = 1; go != null && i < names.Length; i++){
				Transform t = go.transform.Find(names[i]);
				go = t == null ? null : t.gameObject;
			}
			return go ?? throw new ArgumentException("no object " + path);
		}

		// Names, with a UI object's anchored position and scale.
		static string Names(IEnumerable<GameObject> objects){
			// Example: a RectTransform at (100, -50) with scale 1 prints as name[at (100, -50)
			// scale 1].
			return string.Join(" ", objects.Select(o => o.transform is RectTransform r
				? o.name + "[at " + r.anchoredPosition + " scale " + r.localScale.x.ToString("0.##", CultureInfo.InvariantCulture) + "]" : o.name));
		}

		static IEnumerable<GameObject> ActiveChildren(GameObject go){
			foreach(Transform t in go.transform){
				if(t.gameObject.activeSelf) yield return t.gameObject;
			}
		}

		static string NonZero(int[] values){
			// Indices come from the full array, so gaps show: {0, 2, 0, 5} prints "1=2 3=5".
			return string.Join(" ", values.Select((v, i) => i + "=" + v).Where((s, i) => values[i] != 0));
		}

		public static void Print(TextWriter w){
			w.WriteLine("=== screen: " + Scene + " (time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " s) ===");
			GuiManager gui = Find<GuiManager>();
			// Rooms and room UI are printed per room below, so they and the helper roots in hidden
			// are kept out of the on-show line.
			HashSet<GameObject> rooms = gui == null ? new HashSet<GameObject>() : new HashSet<GameObject>(gui.RoomObj.Concat(gui.RoomUIObj));
			string[] hidden = {"Scripts", "Prefabs", "EffRoot", "EffPos", "CanvasCamera"};
			bool Plain(Transform t){ return t == null || (!rooms.Contains(t.gameObject) && !hidden.Contains(t.name) && Plain(t.parent)); }
			w.WriteLine("on show: " + Names(PlayerLoop.Objects.Where(o => o.activeInHierarchy && Plain(o.transform))));
			foreach(GameObject go in PlayerLoop.Objects){
				Text t = go.GetComponent<Text>();
				if(t != null) w.WriteLine("text " + go.name + (go.activeInHierarchy ? "" : " (hidden)") + ": " + t.text.Replace("\n", "\\n"));
			}
			if(gui != null){
				// Walks both arrays by one index, so RoomUIObj must be at least as long as
				// RoomObj; a room prints when it is on or has an active child.
				for(int i = 0; i < gui.RoomObj.Length; i++){
					foreach(GameObject room in new[]{gui.RoomObj[i], gui.RoomUIObj[i]}){
						string children = Names(ActiveChildren(room));
						if(room.activeSelf || children != "") w.WriteLine(room.name + (room.activeSelf ? " (on show)" : "") + ": " + children);
					}
				}
				w.WriteLine("input: isMove=" + gui.isMove + " isTapStart=" + gui.isTapStart);
			}
			ChangeRoom change = Find<ChangeRoom>();
			if(change != null && change.NazoFlag != null){
				w.WriteLine("flags: " + NonZero(change.NazoFlag));
			}
			ItemBox box = Find<ItemBox>();
			if(box != null) w.WriteLine("items: " + NonZero(box.ItemFlag));
			foreach(GameObject go in PlayerLoop.Objects){
				ParticleSystem ps = go.GetComponent<ParticleSystem>();
				// Effects are particle objects directly under EffRoot that are playing or shown; a
				// stopped, hidden one is left out.
				if(ps != null && go.transform.parent != null && go.transform.parent.name == "EffRoot" && (ps.isPlaying || go.activeSelf)){
					w.WriteLine("effect " + go.name + (go.activeSelf ? " shown" : " hidden") + " at " + go.transform.position + " scale " + go.transform.localScale.x + (ps.isPlaying ? " playing" : ""));
				}
			}
			foreach(GameObject go in PlayerLoop.Objects){
				AudioSource a = go.GetComponent<AudioSource>();
				// Plays are counted by clip name in first-play order: three of se2 then one of se0
				// print "se2x3 se0x1".
				if(a != null) w.WriteLine("sounds" + (a.mute ? " (muted)" : "") + ": " + string.Join(" ", a.played.GroupBy(c => c.name).Select(g => g.Key + "x" + g.Count())));
			}
			AdfurikunSampleC ad = Find<AdfurikunSampleC>();
			if(ad != null){
				w.WriteLine("native ad: loads=" + ad.loadCount + " slot=" + (ad.slot == null ? "-" : string.Join(",", ad.slot)) + (ad.shown ? " shown" : " not shown") + (ad.disposed ? " disposed" : ""));
			}
			AdfurikunMovieInterstitialUtility movie = Find<AdfurikunMovieInterstitialUtility>();
			if(movie != null) w.WriteLine("interstitial movie plays: " + movie.moviePlays);
			if(Application.openedURL != null) w.WriteLine("opened URL: " + Application.openedURL);
			if(SocialConnector.SocialConnector.shared != null) w.WriteLine("share: " + string.Join(" | ", SocialConnector.SocialConnector.shared));
			w.WriteLine("screen: " + Screen.orientation + ", platform: " + Application.platform);
		}
	}
}
