using UnityEngine;

/// <summary>
/// Stores values through PlayerPrefs; a key never set reads "" and 0.
/// </summary>
public static class RejectedPrefs {
	public static void SetString(string key, string value) {
		PlayerPrefs.SetString(key, value);
	}

	public static string GetString(string key) {
		return PlayerPrefs.GetString(key);
	}

	public static void SetInt(string key, int value) {
		PlayerPrefs.SetInt(key, value);
	}

	public static int GetInt(string key) {
		return PlayerPrefs.GetInt(key);
	}
}
