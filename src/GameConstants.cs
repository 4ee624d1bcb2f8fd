/// <summary>
/// Groups shared string constants into scene names and tag names, so callers use one spelling of
/// each instead of repeating literals that would only fail when the game runs.
/// </summary>
public static class GameConstants {
	public const string SCENE_SPLASHSCREEN = "SplashScreen";
	public const string SCENE_LEVELSELECT = "LevelSelect";
	public const string SCENE_MENU = "Menu";
	public const string SCENE_STARRUSH = "StarRush";
	public const string SCENE_COLORZ = "Colorz";
	public const string SCENE_LOADING = "Loading";
	public const string SCENE_CREDITS = "Credits";
	
	public const string NON_COLLIDABLE_TAG = "NonCollidable";
	public const string ATMOSPHERE_TAG = "Atmosphere";
	public const string COLLIDABLE_TAG = "Collidable";
	public const string UFO_TAG = "Ufo";
}
