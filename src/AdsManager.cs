/*
 * Decides when to request an ad. Level plays trigger one on every third call and restarts on every
 * fifth, while boot-up and main-menu requests go straight to ShowAd. ShowAd proceeds only outside
 * the first session and when the paid-version setting has not disabled ads.
 */
using UnityEngine;

public class AdsManager : SingletonMonobehaviour<AdsManager> {
    private const string ChartBoostAppId = "YOUR_CHARTBOOST_APP_ID";
    private const string ChartBoostAppSignature = "YOUR_CHARTBOOST_APP_SIGNATURE";

    private const string FIRST_SESSION = "FIRST_SESSION";

    private bool isFirstSession = true;

    private int NumberOfLevelsPlayed = 0;
    private int NumberOfLevelsRestarted = 0;

    private bool AreAdsDisabled = false;

    private string CurrentAdLocation = AD_LOCATION_BOOTUP;

    public const string AD_LOCATION_LEVELPLAY = "LevelPlay";
    public const string AD_LOCATION_LEVELRESTART ="LevelRestart";
    public const string AD_LOCATION_MAINMENU ="MainMenu";
    public const string AD_LOCATION_BOOTUP ="BootUp";

    protected override void Awake() {
        base.Awake();
        AreAdsDisabled = SettingsManager.IsPaidVersion;
    }

    void Start() {
        // The first run is detected by the key being absent, and the key is written at once, so
        // each later launch counts as a repeat session.
        isFirstSession = !PlayerPrefs.HasKey(FIRST_SESSION);
        if (isFirstSession)
        {
            PlayerPrefs.SetString(FIRST_SESSION,"false");
        }
        init();
    }

    void OnApplicationPause(bool pause) {
        // Runs init again whenever the app resumes from a pause.
        if (!pause) {
            init();
        }
    }

    void OnEnable() {}

    private void didDismissInterstitialEvent(string obj) {}

    void OnDisable() {}

    public void ShowLevelPlayAd()
    {
        NumberOfLevelsPlayed++;
        if (NumberOfLevelsPlayed % 3 == 0)
        {
            ShowAd(AD_LOCATION_LEVELPLAY);
        }
    }

    public void ShowLevelRestartAd()
    {
        NumberOfLevelsRestarted++;
        if (NumberOfLevelsRestarted % 5 == 0)
        {
            ShowAd(AD_LOCATION_LEVELRESTART);
        }
    }
    
    public void ShowBootupAd()
    {
        ShowAd(AD_LOCATION_BOOTUP);   
    }

    public void ShowMainMenuAd()
    {
        ShowAd(AD_LOCATION_MAINMENU);
    }

    void ShowAd(string location)
    {
       // Showing an ad at any location resets both tallies, so a main-menu ad also restarts the
       // three-play and five-restart counts.
       NumberOfLevelsPlayed = 0;
       NumberOfLevelsRestarted = 0;
       CurrentAdLocation = location;     
    
       if (!isFirstSession && !AreAdsDisabled)
       {
       }
    }

    private void init() {}
}
