// Stand-in for the Unity engine's player loop, time, input and coroutines. PlayerLoop is the
// stand-in's own call for the host, which runs the frames and delivers taps and keys.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine{
	public static class PlayerLoop {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static bool endOfFrame;

		// Every object of the current scene, active or not.
		public static IEnumerable<GameObject> Objects { get { return objects; } }

		// Awake on each new component, then Start once and Update on active objects, then the
		// coroutines; WaitForEndOfFrame resumes at the frame's end.
		public static void Frame(){
			Time.frameCount++;
			foreach(MonoBehaviour b in behaviours.ToArray()){
				if(!b.awoken && b.gameObject.activeInHierarchy){
					b.awoken = true;
					Call(b, "Awake");
				}
			}
			foreach(MonoBehaviour b in behaviours.ToArray()){
				if(b.awoken && !b.started && b.gameObject.activeInHierarchy){
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach(MonoBehaviour b in behaviours.ToArray()){
				if(b.started && b.gameObject.activeInHierarchy) Call(b, "Update");
			}
			endOfFrame = false;
			Resume();
			endOfFrame = true;
			Resume();
			coroutines.RemoveAll(c => c.done);
			Input.mouseDown = false;
			Input.key = KeyCode.None;
		}

		private static void Resume(){
			foreach(Coroutine c in coroutines.ToArray()){
				if(!c.done && c.Ready()) c.Step();
			}
		}

		private static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();

		// Looks each script's Awake, Start or Update up once.
		private static void Call(MonoBehaviour b, string method){
			string key = b.GetType().FullName + "." + method;
			MethodInfo m;
			if(!messages.TryGetValue(key, out m)){
				m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
				messages[key] = m;
			}
			if(m != null) m.Invoke(b, null);
		}

		// Unloads the scene: its objects, scripts and coroutines are gone.
		public static void Clear(){
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
		}

		// A new run: no scene, no input, time back at 0.
		public static void Reset(){
			Clear();
			Time.frameCount = 0;
			Input.mouseDown = false;
			Input.key = KeyCode.None;
		}
	}

	public static class Time {
		internal static int frameCount;
		public static float deltaTime = 0.02f;
		public static float time { get { return frameCount * deltaTime; } }
	}

	public enum KeyCode { None, Escape }

	public static class Input {
		internal static bool mouseDown;
		internal static KeyCode key;

		// The host's calls: true in the next frame.
		public static void Tap(){ mouseDown = true; }
		public static void Press(KeyCode k){ key = k; }

		public static bool GetMouseButtonDown(int button){
			return button == 0 && mouseDown;
		}

		public static bool GetKey(KeyCode k){
			return k != KeyCode.None && key == k;
		}
	}

	public sealed class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds(float seconds){ this.seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame {
	}

	public sealed class Coroutine {
		private readonly IEnumerator routine;
		private float until;
		private bool atEndOfFrame;
		private int frame;
		internal bool done;

		internal Coroutine(IEnumerator routine){ this.routine = routine; }

		internal bool Ready(){
			if(atEndOfFrame) return PlayerLoop.endOfFrame;
			return !PlayerLoop.endOfFrame && frame != Time.frameCount && Time.time >= until;
		}

		internal void Step(){
			frame = Time.frameCount;
			if(!routine.MoveNext()){
				done = true;
				return;
			}
			WaitForSeconds w = routine.Current as WaitForSeconds;
			until = w != null ? Time.time + w.seconds : 0;
			atEndOfFrame = routine.Current is WaitForEndOfFrame;
		}
	}
}
