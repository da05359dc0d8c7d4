// Stand-in for the Unity engine's services the scripts call: PlayerPrefs (kept in a plain text
// file), Application, Screen, Mathf, vectors, audio, particles, assets and attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine{
	// Saved as "key=value" lines in PlayerPrefs.txt in Application.persistentDataPath.
	public static class PlayerPrefs {
		private static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		private static string loadedFrom;

		private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		// Reads the file of the current data folder, once.
		private static void Load(){
			if(loadedFrom == FilePath) return;
			loadedFrom = FilePath;
			values.Clear();
			if(!File.Exists(loadedFrom)) return;
			foreach(string line in File.ReadAllLines(loadedFrom)){
				int eq = line.IndexOf('=');
				if(eq > 0) values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
			}
		}

		private static string Get(string key){
			Load();
			string v;
			return values.TryGetValue(key, out v) ? v : null;
		}

		private static void Set(string key, string value){
			Load();
			values[key] = value;
			List<string> lines = new List<string>();
			foreach(KeyValuePair<string, string> kv in values) lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(loadedFrom, lines);
		}

		public static int GetInt(string key, int defaultValue){
			int v;
			return int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue){
			float v;
			return float.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value){
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static void SetFloat(string key, float value){
			Set(key, value.ToString("R", CultureInfo.InvariantCulture));
		}

		public static void DeleteAll(){
			Load();
			values.Clear();
			File.WriteAllText(loadedFrom, "");
		}
	}

	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android }

	public static class Application {
		private static string dataPath;
		// Set by the host; a desktop value by default.
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		// The last address OpenURL was asked to open; nothing is opened.
		public static string openedURL;

		// Created when it is set, not on every read.
		public static string persistentDataPath {
			get { return dataPath; }
			set { Directory.CreateDirectory(value); dataPath = value; }
		}

		static Application(){
			persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "NewYearName");
		}

		public static void OpenURL(string url){
			openedURL = url;
		}

		// A renderer is not rebuilt: writes a blank 1x1 PNG placeholder.
		public static void CaptureScreenshot(string filename){
			File.WriteAllBytes(Path.Combine(persistentDataPath, filename), Convert.FromBase64String(
				"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg=="));
		}
	}

	public enum ScreenOrientation { AutoRotation, Portrait }

	public static class Screen {
		public static ScreenOrientation orientation;
	}

	public static class Mathf {
		public static float Clamp01(float value){
			return value < 0 ? 0 : value > 1 ? 1 : value;
		}

		public static float Lerp(float a, float b, float t){
			return a + (b - a) * Clamp01(t);
		}

		public static float Pow(float f, float p){
			return (float)Math.Pow(f, p);
		}
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y){ this.x = x; this.y = y; }
		public override string ToString(){ return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
		public override string ToString(){ return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public class AudioClip : Object {
	}

	public class Sprite : Object {
	}

	// Records each clip it plays; nothing plays while muted.
	public class AudioSource : Component {
		public bool mute;
		public List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip, float volumeScale){
			if(!mute) played.Add(clip);
		}
	}

	public class ParticleSystem : Component {
		public bool isPlaying;
		public void Play(){ isPlaying = true; }
		public void Stop(){ isPlaying = false; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute {
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class RangeAttribute : Attribute {
		public RangeAttribute(float min, float max){ }
	}
}
