// Stand-in for the engine's services that src/ reads: the log, PlayerPrefs (kept in memory for the
// process), the application, screen and device facts, audio (no sound device here) and Social.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace UnityEngine {
	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}

		public static void LogError(object message) {
			Console.Error.WriteLine(message);
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey(string key) {
			return values.ContainsKey(key);
		}

		public static void SetString(string key, string value) {
			values[key] = value;
		}

		public static string GetString(string key) {
			return values.TryGetValue(key, out object value) && value is string text ? text : "";
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static int GetInt(string key) {
			return values.TryGetValue(key, out object value) && value is int number ? number : 0;
		}

		public static void DeleteAll() {
			values.Clear();
		}
	}

	public enum SystemLanguage {
		Unknown,
		English
	}

	public static class Application {
		/// <summary>No genuineness check exists on this machine.</summary>
		public static bool genuineCheckAvailable { get { return false; } }
		public static bool genuine { get { return false; } }
		public static SystemLanguage systemLanguage {
			get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "en" ? SystemLanguage.English : SystemLanguage.Unknown; }
		}
		/// <summary>The scene the host has loaded last.</summary>
		public static string loadedLevelName = "";
	}

	public static class Screen {
		// No screen here: the host sets the size it shows.
		public static int width, height;
	}

	public static class SystemInfo {
		public static string deviceModel { get { return RuntimeInformation.OSDescription; } }
		public static string deviceName { get { return Environment.MachineName; } }
		public static string graphicsDeviceName { get { return "None"; } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
		/// <summary>In megabytes.</summary>
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			// There is no sound device here.
		}
	}

	/// <summary>The sign-in platform: nobody is signed in, so no achievement comes back.</summary>
	public static class Social {
		public static void LoadAchievements(Action<SocialPlatforms.IAchievement[]> callback) {
			callback(new SocialPlatforms.IAchievement[0]);
		}
	}
}

namespace UnityEngine.SocialPlatforms {
	public interface IAchievement {
		string id { get; }
		bool hidden { get; }
		bool completed { get; }
		double percentCompleted { get; }
	}
}
