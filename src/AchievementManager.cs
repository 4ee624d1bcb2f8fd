/*
 * Counts player feats, meaning the distinct crash kinds plus seven running tallies, and persists
 * them through PlayerPrefs. It also keeps a list of achievement records, filled from
 * Social.LoadAchievements or marked locally. Game code calls the public feat methods, which add to
 * these counters in memory. Save writes the counters out and Load reads them back, with the crash
 * list stored as one comma-separated string. UnlockAchievement marks a record at 100 percent and
 * plays AchievementSound through AudioManager, and GetId turns a LeaderboardId into a
 * "grp."-prefixed identifier.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using System.Collections.Generic;

/// <summary>
/// Keeps the feat counters in memory and stores them through PlayerPrefs under the keys below. It
/// loads once in Awake and saves on every level load and on destroy.
/// </summary>
public class AchievementManager : SingletonMonobehaviour<AchievementManager> {
	public AudioClip AchievementSound;

	const string crashKey 	= "crashCounter";
	const string magnetKey	= "magnetCounter";
	const string deadKey	= "deadCounter";
	const string diamondKey = "diamondCounter";
	const string bumperKey	= "bumperCounter";
	const string cannonKey	= "cannonCounter";
	const string puzzleKey	= "puzzleCounter";
	const string redbullKey	= "redbullCounter";

	List<GameCenterAchievement> achievements 	= new List<GameCenterAchievement>();
	/// <summary>
	/// Holds each crash kind at most once, so Count is the number of distinct crash kinds; the 3 is
	/// only the initial capacity, not a limit.
	/// </summary>
	List<CrashType> crashCounter 				= new List<CrashType>(3);
	int magnetCounter 		= 0;
	int deadCounter 		= 0;
	int diamondCounter 		= 0;
	int bumperCounter 		= 0;
	int cannonCounter 		= 0;
	int puzzleCounter 		= 0;
	int redbullCounter 		= 0;
	
	protected override void Awake() {
		base.Awake();
		// Keeps this object across scene changes, so the counters stay in memory and
		// OnLevelWasLoaded keeps saving after each level.
		DontDestroyOnLoad(transform);
		Load();
	}
	
	protected override void OnDestroy() {
		Save();
		base.OnDestroy();
	}
	
	private void OnLevelWasLoaded(int index) {
		Save();
	}
	
	public void Login() {
		if (IsSupported){

		}
	}
	
	public bool IsSupported {
		get {
			return false;
		}
	}
	
	public void ShowAchievements() {

	}
	
	public void ShowLeaderboards() {

	}
	
	public void ShowLeaderboard(LeaderboardId id) {

	}
	
	public void SubmitScore(LeaderboardId id, int score) {
	}
	
	public void SubmitTime(LeaderboardId id, float seconds) {
	}
	
	public void ResetAchievements() {
		// Reset already ends with its own Save, so this call writes the same zeroed values a
		// second time.
		Reset();
		Save();
	}
	
	void UnlockAchievement(string id) {
	}
	
	void UnlockAchievement(string id, float progress) {
		// Progress is on a 0 to 100 scale, and 100 or more unlocks. Mathf.Approximately also
		// accepts a float that rounding leaves just short, such as 99.99999, while 50 does
		// nothing.
		if (!IsAchievementCompleted(id) && (Mathf.Approximately(progress, 100f) || progress > 100f)) {
			MarkAchievementAsUnlocked(id);
			AudioManager.Instance.PlayFX(AchievementSound);
		}
	}
	
	bool IsAchievementCompleted(string id) {
		return false;
	}
	
	void MarkAchievementAsUnlocked(string id) {
		// Finds the record by identifier, or creates and adds one with an empty data dictionary.
		// Either way it ends complete at 100 percent.
		var found = false;
		GameCenterAchievement achievement = null;
		
		for (int i = 0; i < achievements.Count; i++) {
			if (achievements[i].identifier == id) {
				found = true;
				achievement = achievements[i];
				break;
			}
		}
		
		if (!found) {
			achievement = new GameCenterAchievement(new Dictionary<string, object>());
			achievement.identifier = id;
			achievements.Add(achievement);
		}
		
		achievement.percentComplete = 100;
		achievement.completed = true;
	}

	
	public void Galaxy_Completed(float progress){
	}
	
	public void Skipped_The_Comic(){
	}
	
	public void Watched_The_Credits(){
	}
	
	public void Turned_Off_The_Music(){
	}

	public void All_Levels_Completed(float progress){
	}
	
	public void All_Locks_Unlocked(){
		if(!SettingsManager.IsSlowDevice)
		{
			LevelLock[] levelLocksInScene 	= FindObjectsOfType(typeof(LevelLock)) as LevelLock[];
			int numberOfLevelsUnlocked 		= 0;
			
			for (int i = 0; i < levelLocksInScene.Length; i++)	{
				if(levelLocksInScene[i].LevelToUnlock.Level.HasBeenUnlocked)	{
					numberOfLevelsUnlocked++;
				}
			}
			
			// Fraction of this scene's locks whose level is unlocked, from 0 to 1: 3 of 4 gives
			// 0.75. With no locks this is a float 0/0, which gives NaN rather than an exception.
			float progress = (float)numberOfLevelsUnlocked / levelLocksInScene.Length;
		}
	}

	public void All_Orbs_Found(float progress){
	}
	
	public void The_Curious_One(){
	}
	
	public void Dumb_Ways_To_Die(CrashType type){
		// Only a new crash kind is added, so repeating a crash leaves the list unchanged.
		if(!crashCounter.Contains(type)){
			crashCounter.Add(type);
		}
	}

	public void Super_Size_Me(){
		magnetCounter++;
	}

	public void Found_All_Bonus_Levels(float progress){
	}

	public void Grimms_Friend(){
		deadCounter++;
	}

	public void Games_Lover(){
	}
	
	public void Music_Lover(){
	}

	public void Diamond_Collector(){
		diamondCounter++;
	}
	
	public void Bouncy_Bouncy(){
		bumperCounter++;
	}

	public void CannonFodder(){
		cannonCounter++;
	}

	public void That_Puzzles_Me(){
		puzzleCounter++;
	}
	
	public void RedBull(){
		redbullCounter++;
	}

	#region Store / Load Logic
	void Save() {
		// Each crash kind is written as its integer value plus a comma, so values 0 and 2 give
		// "0,2,"; an empty list stores an empty string.
		string buffer = string.Empty;
		for (int i = 0; i < crashCounter.Count; i++) {
			buffer += (int)crashCounter[i] + "," ;
		}
		PlayerPrefs.SetString(crashKey, buffer);

		PlayerPrefs.SetInt(magnetKey, magnetCounter);
		PlayerPrefs.SetInt(deadKey, 	deadCounter);
		PlayerPrefs.SetInt(diamondKey,diamondCounter);
		PlayerPrefs.SetInt(bumperKey,	bumperCounter);
		PlayerPrefs.SetInt(cannonKey,	cannonCounter);
		PlayerPrefs.SetInt(puzzleKey,	puzzleCounter);
		PlayerPrefs.SetInt(redbullKey,redbullCounter);
	}
	
	void Load() {
		try{
			crashCounter.Clear();
			string buffer = PlayerPrefs.GetString(crashKey);
			// RemoveEmptyEntries drops the piece after the trailing comma, and a missing key reads
			// as an empty string, which gives an empty list. On a parse failure the error is
			// logged, and kinds parsed before it stay in the list.
			string[] crashNumber = buffer.Split(new string[]{","},System.StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < crashNumber.Length; i++) {
				crashCounter.Add((CrashType)int.Parse(crashNumber[i]));
			}
		}catch(System.Exception e) {
			Debug.LogError("Error while loading achievement status for CrashTypes. " + e);
		}

		// These reads sit outside the try, so a bad crash string still lets them load; a missing
		// key reads as 0.
		magnetCounter	 	= 	PlayerPrefs.GetInt(magnetKey);
		deadCounter 		= 	PlayerPrefs.GetInt(deadKey);
		diamondCounter 		= 	PlayerPrefs.GetInt(diamondKey);
		bumperCounter 		= 	PlayerPrefs.GetInt(bumperKey);
		cannonCounter 		= 	PlayerPrefs.GetInt(cannonKey);
		puzzleCounter 		= 	PlayerPrefs.GetInt(puzzleKey);
		redbullCounter 		= 	PlayerPrefs.GetInt(redbullKey);
	}
	
	void Reset() {
		magnetCounter 		= 0;
		deadCounter 		= 0;
		diamondCounter 		= 0;
		bumperCounter 		= 0;
		cannonCounter 		= 0;
		puzzleCounter 		= 0;
		redbullCounter 		= 0;
		// The Save that follows overwrites the stored values with zeros and an empty crash string.
		crashCounter.Clear();
		Save();
	}
	#endregion

	#region Callback handlers
	void OnPlayerFailedToAuthenticate(string error) {
		Debug.LogError("GameCenter player authentication failed.");
	}
	
	void OnPlayerAuthenticated() {
	}
	
	void OnAchievementsLoaded(List<GameCenterAchievement> achievements) {
		// Replaces the whole list, which drops any records marked locally before the load.
		this.achievements.Clear();
		this.achievements.AddRange(achievements);
	}
	
	void OnLoadAchievementsFailed(string error) {
		Debug.LogError("Cannot load achievements: " + error);
	}
	
	void ProcessAuthentication(bool success) {
		if (success) {
			Debug.Log("Authenticated, checking achievements");
			Social.LoadAchievements(ProcessLoadedAchievements);
		} else {
			Debug.Log("Failed to authenticate");
		}
	}
	
	void ProcessLoadedAchievements (IAchievement[] ach) {
		achievements.Clear();
		for (int i = 0; i < ach.Length; i++) {
			// Copies each IAchievement under the keys identifier, hidden, completed and
			// percentComplete. The list was cleared first, so it mirrors the latest load.
			achievements.Add(new GameCenterAchievement(new Dictionary<string, object> {
				{"identifier", ach[i].id},
				{"hidden", ach[i].hidden},
				{"completed", ach[i].completed},
				{"percentComplete", ach[i].percentCompleted}
			}));
		}
		
		Debug.Log("Got " + ach.Length + " achievements");
	}	
	#endregion

	public static string GetId(LeaderboardId id) {
		// Uses the enum member name, so a member named Foo gives "grp.Foo".
		return "grp." + id.ToString();
	}
}
