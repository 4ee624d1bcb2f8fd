/*
 * Runs the managers through one scripted session on the engine model and prints what they leave in
 * PlayerPrefs and in the objects. AddComponent runs each component's Awake and OnEnable right
 * away. SendMessage then calls a method by name on every component of the game object. Feat
 * counters reach PlayerPrefs only on an OnLevelWasLoaded message or when the managers are
 * destroyed, so each print comes after one of those. PlayerPrefs live in memory, so every run
 * starts from empty values.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

// The scene: the managers wake (Awake, OnEnable), then start.
var managers = new GameObject();
managers.AddComponent<AudioManager>();
var achievements = managers.AddComponent<AchievementManager>();
var ads = managers.AddComponent<AdsManager>();
var analytics = managers.AddComponent<AnalyticsManager>();
// With no value, the argument list is empty, so only a parameterless Start is called, one per
// manager; a method declared on a base type is found too.
managers.SendMessage("Start");
// AdsManager's Start writes this key when it is absent, and on a fresh run it prints false.
Console.WriteLine("First session key: " + PlayerPrefs.GetString("FIRST_SESSION"));

// The level-select scene: two locks, one on an unlocked level.
LevelLock MakeLock(string name, bool unlocked) {
	var gameObject = new GameObject();
	var level = gameObject.AddComponent<LevelProps>();
	level.Name = name;
	level.HasBeenUnlocked = unlocked;
	var levelLock = gameObject.AddComponent<LevelLock>();
	// The lock, its LevelToUnlock and the level all sit on one game object.
	levelLock.LevelToUnlock = gameObject.AddComponent<LevelToUnlock>();
	levelLock.LevelToUnlock.Level = level;
	return levelLock;
}
MakeLock("Level 1", true);
MakeLock("Level 2", false);
achievements.All_Locks_Unlocked();
// Both locks are still live, so FindObjectsOfType finds them and the count is 2.
Console.WriteLine("All_Locks_Unlocked looked at " + Object.FindObjectsOfType(typeof(LevelLock)).Length + " locks");

// Feats counted while playing, saved when the next level loads.
for (int i = 0; i < 3; i++) {
	// After three rounds, magnetCounter and diamondCounter each hold 3.
	achievements.Super_Size_Me();
	achievements.Diamond_Collector();
}
achievements.Grimms_Friend();
// Each crash type is kept once, in first-seen order, so Darkhole, Collision, Darkhole is saved as
// "2,0,".
achievements.Dumb_Ways_To_Die(CrashType.Darkhole);
achievements.Dumb_Ways_To_Die(CrashType.Collision);
achievements.Dumb_Ways_To_Die(CrashType.Darkhole);
// The scene name is set before the message is sent, so a manager that reads it while handling the
// load sees the new scene.
Application.loadedLevelName = GameConstants.SCENE_STARRUSH;
// Only a method named OnLevelWasLoaded with one parameter matches; the 2 is passed as its
// argument.
managers.SendMessage("OnLevelWasLoaded", 2);
void PrintCounters(string when) {
	Console.WriteLine(when + ": crashCounter=\"" + PlayerPrefs.GetString("crashCounter") + "\" magnetCounter=" + PlayerPrefs.GetInt("magnetCounter")
		+ " diamondCounter=" + PlayerPrefs.GetInt("diamondCounter") + " deadCounter=" + PlayerPrefs.GetInt("deadCounter"));
}
PrintCounters("Saved on level load");
// Zeros are stored under the same keys, so the keys stay present; crashCounter becomes empty.
achievements.ResetAchievements();
PrintCounters("After ResetAchievements");
// GetId prefixes the leaderboard name, giving grp.TIME3.
Console.WriteLine("Leaderboard id: " + AchievementManager.GetId(LeaderboardId.TIME3));

// Ads and analytics as the levels come and go.
for (int i = 0; i < 6; i++) {
	ads.ShowLevelPlayAd();
	ads.ShowLevelRestartAd();
}
ads.ShowMainMenuAd();
analytics.TrackGameModeChoosen(GameMode.Adventure);
analytics.TrackLevelStart(GameMode.Adventure, GameConstants.SCENE_STARRUSH);
// On a fast device this reads the orb array, so it must not be null here.
analytics.TrackLevelFinished(1200, new[] { OrbId.First, OrbId.Third }, 7);
analytics.TrackLevelFailed(new Vector2(3.7f, -2.4f), CrashType.Darkhole);
// TimeAttack does not read the orbs, so a null array is accepted in this mode.
analytics.TrackTwitterClicked(GameMode.TimeAttack, GameConstants.SCENE_STARRUSH, 0, null, 0, 42.5f);
analytics.TrackGameCenterClicked();

// A small level tree: a root with three levels and a bonus on the second.
LevelProps MakeLevel(string name) {
	var level = new GameObject().AddComponent<LevelProps>();
	level.Name = name;
	return level;
}
var root = MakeLevel("Root");
var first = MakeLevel("First");
var second = MakeLevel("Second");
var third = MakeLevel("Third");
var bonus = MakeLevel("Bonus");
root.AddChildAsLast(first);
root.AddChildAsLast(third);
// Inserting at index 1 between First and Third gives First, Second, Third, with Next and Previous
// linked both ways.
root.AddChild(1, second);
// A bonus is not one of the ordinary children, so its Index is -1 and IsBonusLevel is true.
second.LeftBonus = bonus;
void PrintTree() {
	foreach (LevelProps level in new[] { first, second, third, bonus }) {
		Console.WriteLine("  " + level.Name + ": Index=" + level.Index + " Next=" + (level.Next != null ? level.Next.Name : "-")
			+ " Previous=" + (level.Previous != null ? level.Previous.Name : "-") + " IsBonusLevel=" + level.IsBonusLevel);
	}
}
Console.WriteLine("Level tree:");
PrintTree();
// Release splices Second out: First.Next becomes Third, and Third's Index drops from 2 to 1.
second.Release();
bonus.Release();
Console.WriteLine("After Second and Bonus are released:");
PrintTree();

// A sprite quad.
var sprite = new SpriteInfo { Name = "ship", IndexInAtlas = 0, UV = new Rect(0.25f, 0.5f, 0.25f, 0.125f), OriginalWidth = 64, OriginalHeight = 32 };
// The 64x32 sprite scaled by (0.5, 1) becomes 32x32, centred on the origin at ±16. Its UVs run
// from (0.25, 0.5) to (0.5, 0.625) in the atlas.
Mesh mesh = SSEUtilities.CreateMesh(sprite, new Vector2(0.5f, 1f), new Color(1f, 1f, 1f, 1f));
Console.WriteLine("Mesh of " + sprite + ": vertices " + string.Join(" ", mesh.vertices) + ", uvs " + string.Join(" ", mesh.uv));

// The managers go: AchievementManager saves once more.
achievements.Super_Size_Me();
// Destroy copies the component list first, because destroying each component removes it from that
// list. It then sends each component OnDisable followed by OnDestroy.
Object.Destroy(managers);
PrintCounters("Saved on destroy");
Console.WriteLine("AchievementManager.Instance after destroy: " + (AchievementManager.Instance == null ? "none" : "live"));
