// Stand-in for the rest of the Unity engine that these scripts call: vectors, screen, application,
// system info, logging, resources, the plain components and the attributes. Screen.SetResolution
// and Resources.Add are host controls, not Unity APIs as such.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 Lerp(Vector2 a, Vector2 b, float t) {
			t = Math.Clamp(t, 0, 1);
			return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
			t = Math.Clamp(t, 0, 1);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public static class Screen {
		/// <summary>
		/// Starts as a 1080 by 1920 portrait screen and changes only through SetResolution; Unity
		/// reports the real display or window size instead.
		/// </summary>
		public static int width { get; private set; } = 1080;
		public static int height { get; private set; } = 1920;

		// (host) Resizes or turns the screen; each object with a RectTransform hears of it.
		public static void SetResolution(int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
			foreach (MonoBehaviour b in PlayerLoop.Behaviours()) {
				if (b.live && b.transform is RectTransform) b.Send("OnRectTransformDimensionsChange");
			}
		}
	}

	public enum SystemLanguage { English, French }
	public enum LogType { Error, Assert, Warning, Log, Exception }
	public enum DeviceType { Unknown, Handheld, Console, Desktop }

	public static class Application {
		public static bool isPlaying { get; set; } = true;
		/// <summary>
		/// Settable, and false unless set, so analytics counts as enabled; in Unity this is
		/// read-only and true only when running inside the editor.
		/// </summary>
		public static bool isEditor { get; set; }
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
	}

	public static class SystemInfo {
		public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
		/// <summary>
		/// Gives the processor architecture, and deviceType below is fixed as Desktop, where Unity
		/// reports the device's model name and its actual kind.
		/// </summary>
		public static string deviceModel { get { return RuntimeInformation.OSArchitecture.ToString(); } }
		public static string deviceName { get { return Environment.MachineName; } }
		public static DeviceType deviceType { get { return DeviceType.Desktop; } }
	}

	public static class Debug {
		public static void Log(object message, Object context) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	public static class Resources {
		static readonly SortedDictionary<string, Object> assets = new SortedDictionary<string, Object>(StringComparer.Ordinal);

		// (host) Makes an asset; a GameObject leaves the scene for it.
		public static void Add(string path, Object asset) {
			assets[path] = asset;
			if (asset is GameObject go) GameObject.roots.Remove(go);
		}

		public static Object Load(string path) { return assets.TryGetValue(path, out Object asset) ? asset : null; }

		public static T Load<T>(string path) where T : Object { return Load(path) as T; }

		public static T[] LoadAll<T>(string folder) where T : Object {
			return assets.Where(a => a.Key.Substring(0, Math.Max(0, a.Key.LastIndexOf('/'))) == folder).Select(a => a.Value).OfType<T>().ToArray();
		}
	}

	// The plain parts: the blank placeholder art and components that hold a value.
	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class Renderer : Component { }
	public class SpriteRenderer : Renderer { public Sprite sprite; }
	public class CanvasGroup : Component { public float alpha = 1; }

	public class AudioSource : Behaviour {
		bool playing;
		public bool isPlaying { get { return playing && enabled; } }
		/// <summary>
		/// Once started, playing never stops here because no clip plays out; in Unity, isPlaying
		/// turns false when the clip finishes.
		/// </summary>
		public void Play() { playing = enabled; }
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("PlayOneShot " + clip.name); }
	}

	public class ExecuteInEditMode : Attribute { }
	public class SerializeField : Attribute { }
	public abstract class PropertyAttribute : Attribute { }
	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	public class RequireComponent : Attribute {
		public readonly Type type;
		public RequireComponent(Type type) { this.type = type; }
	}
}
