/*
 * Checks that AdsManager's Start writes FIRST_SESSION when it is missing. Also checks that
 * AnalyticsManager tracks only when IsSlowDevice is false, using null orb arrays as a probe: they
 * throw only when tracking actually runs.
 */
using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class AdsAndAnalyticsTests {
	[Fact]
	public void AdsManagerStartWritesTheFirstSessionKeyWhenAbsent() {
		PlayerPrefs.DeleteAll();
		var gameObject = new GameObject();
		gameObject.AddComponent<AdsManager>();
		gameObject.SendMessage("Start");
		Assert.Equal("false", PlayerPrefs.GetString("FIRST_SESSION"));
		Object.Destroy(gameObject);
	}

	[Fact]
	public void AnalyticsTracksOnlyOnAFastDeviceAndAdventureSendsTheOrbs() {
		var gameObject = new GameObject();
		var analytics = gameObject.AddComponent<AnalyticsManager>();
		try {
			SettingsManager.IsSlowDevice = true;
			// Start is sent after each change of IsSlowDevice, so the manager picks up the new
			// value.
			gameObject.SendMessage("Start");
			analytics.TrackLevelFinished(10, null, 1);
			// These calls would throw on a fast device; here they return, which shows nothing was
			// tracked.
			analytics.TrackShareVideoClicked(GameMode.Adventure, "Level", 10, null, 1, 0f);

			SettingsManager.IsSlowDevice = false;
			gameObject.SendMessage("Start");
			Assert.Throws<ArgumentNullException>(() => analytics.TrackLevelFinished(10, null, 1));
			// Only the mode with a score reads the orbs, so a null array throws there alone.
			analytics.TrackTwitterClicked(GameMode.TimeAttack, "Level", 0, null, 0, 12.5f);
			Assert.Throws<ArgumentNullException>(() => analytics.TrackTwitterClicked(GameMode.Adventure, "Level", 10, null, 1, 0f));
			Assert.Throws<ArgumentNullException>(() => analytics.TrackFacebookClicked(GameMode.Adventure, "Level", 10, null, 1, 0f));
			Assert.Throws<ArgumentNullException>(() => analytics.TrackShareVideoClicked(GameMode.Adventure, "Level", 10, null, 1, 0f));
		} finally {
			SettingsManager.IsSlowDevice = false;
			Object.Destroy(gameObject);
		}
	}
}
