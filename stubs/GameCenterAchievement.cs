// Stand-in for the Game Center plugin's achievement: made from the keys AchievementManager passes,
// holding the fields it writes.
using System;
using System.Collections.Generic;

public class GameCenterAchievement {
	public string identifier;
	public bool hidden;
	public bool completed;
	public float percentComplete;

	public GameCenterAchievement(Dictionary<string, object> data) {
		if (data.TryGetValue("identifier", out object value)) identifier = (string)value;
		if (data.TryGetValue("hidden", out value)) hidden = (bool)value;
		if (data.TryGetValue("completed", out value)) completed = (bool)value;
		if (data.TryGetValue("percentComplete", out value)) percentComplete = Convert.ToSingle(value);
	}
}
