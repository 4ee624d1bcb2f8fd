/*
 * Checks that AchievementManager counts feats in memory and writes them to PlayerPrefs on
 * OnLevelWasLoaded and on destroy, and that a new manager loads what is stored. It also covers how
 * crash types are stored and read back, what ResetAchievements writes, and GetId's prefix. xUnit
 * builds a new instance for each test, so the constructor clears PlayerPrefs before every test.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in and the settings are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AchievementManagerTests {
	public AchievementManagerTests() {
		PlayerPrefs.DeleteAll();
	}

	static AchievementManager NewManager() {
		return new GameObject().AddComponent<AchievementManager>();
	}

	/// <summary>
	/// The keys are in the same order as the feats array below, so the stored values line up with
	/// the feats.
	/// </summary>
	static readonly string[] keys = { "magnetCounter", "deadCounter", "diamondCounter", "bumperCounter", "cannonCounter", "puzzleCounter", "redbullCounter" };

	static int[] Stored() {
		return System.Array.ConvertAll(keys, PlayerPrefs.GetInt);
	}

	[Fact]
	public void CountersAreSavedOnLevelLoadAndDestroyAndLoadedByANewManager() {
		var manager = NewManager();
		System.Action[] feats = { manager.Super_Size_Me, manager.Grimms_Friend, manager.Diamond_Collector, manager.Bouncy_Bouncy,
			manager.CannonFodder, manager.That_Puzzles_Me, manager.RedBull };
		// Feat i runs i + 1 times, so the saved values read 1 through 7.
		for (int i = 0; i < feats.Length; i++) {
			for (int n = 0; n <= i; n++) {
				feats[i]();
			}
		}

		manager.gameObject.SendMessage("OnLevelWasLoaded", 1);
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 }, Stored());

		manager.RedBull();
		Object.Destroy(manager.gameObject);
		// One more RedBull is written when the manager is destroyed, turning 7 into 8.
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 8 }, Stored());

		var next = NewManager();
		next.Super_Size_Me();
		Object.Destroy(next.gameObject);
		// A new manager starts from the stored 1, and one more call makes 2, so it loads stored
		// values rather than starting at zero.
		Assert.Equal(new[] { 2, 2, 3, 4, 5, 6, 8 }, Stored());
	}

	[Fact]
	public void CrashTypesAreKeptOnceAndABadStoredEntryKeepsWhatCameBefore() {
		var manager = NewManager();
		manager.Dumb_Ways_To_Die(CrashType.Darkhole);
		manager.Dumb_Ways_To_Die(CrashType.Collision);
		manager.Dumb_Ways_To_Die(CrashType.Darkhole);
		Object.Destroy(manager.gameObject);
		Assert.Equal("2,0,", PlayerPrefs.GetString("crashCounter"));

		PlayerPrefs.SetString("crashCounter", "1,x,2,");
		PlayerPrefs.SetInt("magnetCounter", 4);
		Object.Destroy(NewManager().gameObject);
		// Reading stops at the entry that is not a number and keeps the entry before it. The
		// magnet count still loads, as the next assert shows.
		Assert.Equal("1,", PlayerPrefs.GetString("crashCounter"));
		Assert.Equal(4, PlayerPrefs.GetInt("magnetCounter"));
	}

	[Fact]
	public void ResetAchievementsStoresZeros() {
		var manager = NewManager();
		manager.Dumb_Ways_To_Die(CrashType.OutOfEnergy);
		manager.Super_Size_Me();
		manager.Grimms_Friend();
		manager.Diamond_Collector();
		manager.Bouncy_Bouncy();
		manager.CannonFodder();
		manager.That_Puzzles_Me();
		manager.RedBull();

		manager.ResetAchievements();
		Assert.Equal("", PlayerPrefs.GetString("crashCounter"));
		Assert.Equal(new int[7], Stored());
		// The key stays present and holds zero; it is not deleted.
		Assert.True(PlayerPrefs.HasKey("redbullCounter"));
		Object.Destroy(manager.gameObject);
	}

	[Fact]
	public void GetIdPrefixesTheLeaderboardName() {
		Assert.Equal("grp.TIME3", AchievementManager.GetId(LeaderboardId.TIME3));
	}
}
