/*
 * Gathers analytics event parameters for the game start, mode choice, level start, finish, failure
 * and abort, sharing, comics, credits and audio settings. Every public Track method first checks
 * IsTrackingEnabled, which is off on slow devices. It then fills a string-to-string dictionary
 * whose keys name the event's fields and whose values are text. Start records the game-start event
 * with device details, and game code calls the other methods when the matching event happens.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AnalyticsManager : SingletonMonobehaviour<AnalyticsManager> {
	private const string FlurryIOSKey = "YOUR_FLURRY_IOS_KEY";
	private const string FlurryAndroidKey = "YOUR_FLURRY_ANDROID_KEY";

	void Start() {
		// Keeps the tracker across scene loads so that later scenes can still call it.
		DontDestroyOnLoad(gameObject);
		InitFlurry();
	}

	/// <summary>
	/// This is read on every call, so it follows SettingsManager.IsSlowDevice at the time of each
	/// event.
	/// </summary>
	bool IsTrackingEnabled { get { return !SettingsManager.IsSlowDevice; } }

	void InitFlurry() {
		TrackGameStart();
	}
	
	void TrackGameStart() {
		if (IsTrackingEnabled) {
			// Dictionary.Add throws on a repeated key, so the keys within one method must stay
			// distinct, as they are in each method here.
			var parameters = new Dictionary<string, string>();
			// Application.genuine is queried only when the platform can check it; otherwise the
			// value is the text "Not available".
			parameters.Add("Is Legal", Application.genuineCheckAvailable ? Application.genuine.ToString() : "Not available");
			parameters.Add("Language", Application.systemLanguage.ToString());
			// Width then height, for example "1920,1080".
			parameters.Add("Resolution", Screen.width + "," + Screen.height);
			parameters.Add("Device Model", SystemInfo.deviceModel);
			parameters.Add("Device Name", SystemInfo.deviceName);
			parameters.Add("Graphics Device Name", SystemInfo.graphicsDeviceName);
			// Numbers are stored as text, like every value here, because the dictionary holds only
			// strings.
			parameters.Add("Processor Count", SystemInfo.processorCount.ToString());
			parameters.Add("System Memory Size", SystemInfo.systemMemorySize.ToString());
		}
	}
	
	public void TrackGameModeChoosen(GameMode mode) {
		if (IsTrackingEnabled) {
			var parameters = new Dictionary<string, string>();
			parameters.Add("Game Mode", mode.ToString());
		}
	}
	
	public void TrackLevelStart(GameMode mode, string levelName) {
		if (IsTrackingEnabled) {
			var parameters = new Dictionary<string, string>();
			parameters.Add("Game Mode", mode.ToString());	
			parameters.Add("Level Name", levelName);
		}
	}
	
	public void TrackLevelFinished(float time) {
		if (IsTrackingEnabled) {
			var parameters = new Dictionary<string, string>();
			// float.ToString follows the current culture, so the decimal separator can be a comma
			// on some devices.
			parameters.Add("Time", time.ToString());
		}
	}
	
	/// <summary>
	/// Overload for a score-based finish; the float overload above records only the time.
	/// </summary>
	public void TrackLevelFinished(int score, OrbId[] orbsFound, int diamondsPickedup) {
		if (IsTrackingEnabled) {
			var parameters = new Dictionary<string, string>();
			parameters.Add("Score", score.ToString());
			
			// The array is copied into a list so that Contains can be used; a null array makes the
			// List constructor throw ArgumentNullException.
			var orbsFoundList = new List<OrbId>(orbsFound);
			// Each orb gets a key made of its enum name plus " Orb Found", with the value "True"
			// or "False". If the orbs First and Third were found, First and Third read "True" and
			// Second reads "False".
			parameters.Add(OrbId.First.ToString() 	+ " Orb Found", orbsFoundList.Contains(OrbId.First).ToString());
			parameters.Add(OrbId.Second.ToString() 	+ " Orb Found", orbsFoundList.Contains(OrbId.Second).ToString());
			parameters.Add(OrbId.Third.ToString() 	+ " Orb Found", orbsFoundList.Contains(OrbId.Third).ToString());
			
			parameters.Add("Diamonds Pickedup", diamondsPickedup.ToString());
		}
	}
	
	public void TrackLevelFailed(Vector2 position, CrashType crash) {
		if (IsTrackingEnabled) {
			var parameters = new Dictionary<string, string>();
			parameters.Add("Level Failed", crash.ToString());
			// The casts truncate toward zero, so the position (12.7, -3.4) is stored as "12,-3".
			parameters.Add("Crash Position", ((int)position.x) + "," + ((int)position.y));
		}
	}
	
	public void TrackLevelAborted(string reason) {
		if (IsTrackingEnabled) {
			var parameters = new Dictionary<string, string>();
			// A null reason is stored as a null value, since a Dictionary rejects only null keys.
			parameters.Add("Level Aborted", reason);
		}
	}
	
	public void TrackOtherGamesPageVisited() {
		if (IsTrackingEnabled) {

		}
	}
	
	public void TrackOtherGameClicked(string game) {
		if (IsTrackingEnabled) {
			var parameters = new Dictionary<string, string>();
			parameters.Add("Game Name", game);
		}
	}
	
	public void TrackMusicMuted(bool state) {
		if (IsTrackingEnabled) {
			var parameters = new Dictionary<string, string>();
			parameters.Add("Is Music Muted", state.ToString());
		}
	}
	
	public void TrackSoundMuted(bool state) {
		if (IsTrackingEnabled) {
			var parameters = new Dictionary<string, string>();
			parameters.Add("Is Sound Muted", state.ToString());
		}
	}
	
	public void TrackLockOpened(string unlockedLevelName) {
		if (IsTrackingEnabled) {
			var parameters = new Dictionary<string, string>();
			parameters.Add("Unlocked Level", unlockedLevelName);
		}
	}
	
	public void TrackComicStarted() {
		if (IsTrackingEnabled) {

		}
	}
	
	public void TrackComicEnded(bool skipped) {
		if (IsTrackingEnabled) {
			var parameters = new Dictionary<string, string>();
			parameters.Add("Comic Skipped", skipped.ToString());
		}
	}
	
	public void TrackTwitterClicked(GameMode mode, string levelName, int score, OrbId[] orbsFound, int diamondsPickedup, float time) {
		if (IsTrackingEnabled) {
			var parameters = new Dictionary<string, string>();
			parameters.Add("Game Mode", mode.ToString());	
			parameters.Add("Level Name", levelName);
			// Adventure adds score, orbs and diamonds, and TimeAttack adds only the time. Any other
			// mode sends just the mode and level name.
			if (mode == GameMode.Adventure) {
				parameters.Add("Score", score.ToString());
				
				var orbsFoundList = new List<OrbId>(orbsFound);
				parameters.Add(OrbId.First.ToString() 	+ " Orb Found", orbsFoundList.Contains(OrbId.First).ToString());
				parameters.Add(OrbId.Second.ToString() 	+ " Orb Found", orbsFoundList.Contains(OrbId.Second).ToString());
				parameters.Add(OrbId.Third.ToString() 	+ " Orb Found", orbsFoundList.Contains(OrbId.Third).ToString());
				
				parameters.Add("Diamonds Pickedup", diamondsPickedup.ToString());
			} else if (mode == GameMode.TimeAttack) {
				parameters.Add("Time", time.ToString());
			}
		}
	}
	
	/// <summary>
	/// Builds the same fields as TrackTwitterClicked and chooses them by mode in the same way.
	/// </summary>
	public void TrackFacebookClicked(GameMode mode, string levelName, int score, OrbId[] orbsFound, int diamondsPickedup, float time) {
		if (IsTrackingEnabled) {
			var parameters = new Dictionary<string, string>();
			parameters.Add("Game Mode", mode.ToString());	
			parameters.Add("Level Name", levelName);
			if (mode == GameMode.Adventure) {
				parameters.Add("Score", score.ToString());
				
				var orbsFoundList = new List<OrbId>(orbsFound);
				parameters.Add(OrbId.First.ToString() 	+ " Orb Found", orbsFoundList.Contains(OrbId.First).ToString());
				parameters.Add(OrbId.Second.ToString() 	+ " Orb Found", orbsFoundList.Contains(OrbId.Second).ToString());
				parameters.Add(OrbId.Third.ToString() 	+ " Orb Found", orbsFoundList.Contains(OrbId.Third).ToString());
				
				parameters.Add("Diamonds Pickedup", diamondsPickedup.ToString());
			} else if (mode == GameMode.TimeAttack) {
				parameters.Add("Time", time.ToString());
			}
		}
	}
	
	public void TrackPostedToFacebook() {
		if (IsTrackingEnabled) {

		}		
	}
	
	public void TrackPostedToTwitter() {
		if (IsTrackingEnabled) {

		}		
	}
	
	/// <summary>
	/// Uses the same mode-dependent set of fields as the Twitter and Facebook handlers.
	/// </summary>
	public void TrackShareVideoClicked(GameMode mode, string levelName, int score, OrbId[] orbsFound, int diamondsPickedup, float time) {
		if (IsTrackingEnabled) {
			var parameters = new Dictionary<string, string>();
			parameters.Add("Game Mode", mode.ToString());
			parameters.Add("Level Name", levelName);
			if (mode == GameMode.Adventure) {
				parameters.Add("Score", score.ToString());
				
				var orbsFoundList = new List<OrbId>(orbsFound);
				parameters.Add(OrbId.First.ToString() 	+ " Orb Found", orbsFoundList.Contains(OrbId.First).ToString());
				parameters.Add(OrbId.Second.ToString() 	+ " Orb Found", orbsFoundList.Contains(OrbId.Second).ToString());
				parameters.Add(OrbId.Third.ToString() 	+ " Orb Found", orbsFoundList.Contains(OrbId.Third).ToString());
				
				parameters.Add("Diamonds Pickedup", diamondsPickedup.ToString());
			} else if (mode == GameMode.TimeAttack) {
				parameters.Add("Time", time.ToString());
			}
		}		
	}
	
	public void TrackShowVideosWindowClicked() {
		if (IsTrackingEnabled) {

		}		
	}
	
	public void TrackGameCenterClicked() {
		if (IsTrackingEnabled) {
			var parameters = new Dictionary<string, string>();
			// Records the name of the scene loaded when this is called, which shows where the
			// event came from.
			parameters.Add("In Level", Application.loadedLevelName);
		}	
	}
	
	public void TrackLastLevelCompleted() {
		if (IsTrackingEnabled) {
		}
	}
	
	public void TrackCreditsReached() {
		if (IsTrackingEnabled) {
			
		}
	}
	
	public void TrackCreditsStarted() {
		if (IsTrackingEnabled) {
			
		}
	}
	
	public void TrackCreditsEnded() {
		if (IsTrackingEnabled) {
			
		}
	}
	
	public void TrackCreditsClicked() {
		if (IsTrackingEnabled) {
			
		}
	}	

	public void TrackStatsOpened() {
		if (IsTrackingEnabled) {
			
		}
	}

	public void TrackStatsClosed() {
		if (IsTrackingEnabled) {
			
		}
	}	
}
