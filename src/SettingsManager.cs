/// <summary>
/// Device and version settings the managers read; both stay false unless set.
/// </summary>
public static class SettingsManager {
	public static bool IsSlowDevice = false;
	public static bool IsPaidVersion = false;
}
