using UnityEngine;
using NativeX.UnityPlugin;
using NativeX;

public class SampleScene : MonoBehaviour {
    private const int APP_ID_iOS = 20910;
    private const int APP_ID_Android = 22520;
    private const string APP_NAME = "SDK Example App";
    private const string PACKAGE_NAME = "com.nativex.UnitySampleApp";

    private bool _internalAdLock = false; // Lock for one ad at a time

    public UnityEngine.UI.Button uiButtonGameLaunch;
    public UnityEngine.UI.Button uiButtonMainMenu;
    public UnityEngine.UI.Button uiButtonLevelFailed;
    public UnityEngine.UI.Button uiButtonStoreOpen;
    public UnityEngine.UI.Button uiButtonPlayerGenEvent;



    private double _totalRewards = 0;  // This will just track to total amount of rewards given
    private string PUB_USER_ID = string.Empty;
            
    public bool mockFreeCoinsButtonEnabled = true; 


	// Use this for initialization
	void Start () {
        NativeXiOS iOSSettings = new NativeXiOS(APP_ID_iOS, APP_NAME, PUB_USER_ID);
        NativeXAndroid androidSettings = new NativeXAndroid(APP_ID_Android, PUB_USER_ID);

        NativeXPlugin.EnableDebugLog = true;
        NativeXPlugin.Initialize(androidSettings, iOSSettings);

        // Each placement is fetched automatically. A button becomes usable only once onAdFetched
        // reports that placement's ad.
        NativeXPlugin.FetchAdsAutomatically(NativeXAdPlacement.GAMELAUNCH);
        NativeXPlugin.FetchAdsAutomatically(NativeXAdPlacement.MAINMENU);
        NativeXPlugin.FetchAdsAutomatically(NativeXAdPlacement.LEVELFAILED);
        NativeXPlugin.FetchAdsAutomatically(NativeXAdPlacement.STOREOPEN);
        NativeXPlugin.FetchAdsAutomatically(NativeXAdPlacement.PLAYERGENERATED);
    }
    
    private void OnEnable()
    {
        NativeXPlugin.AdFetched += onAdFetched;
        NativeXPlugin.NoAdAvailable += onNoAdAvailable;
        // Each += here is matched by a -= in OnDisable. Re-enabling the object therefore never
        // subscribes the same handler twice.
        NativeXPlugin.AdFetchFailed += onNoAdAvailable;
        GetComponent<AudioSource>().Play();
    }

    private void OnDisable()
    {
        // Unsubscribe from events when this object gets disabled
        NativeXPlugin.AdFetched -= onAdFetched;
        NativeXPlugin.NoAdAvailable -= onNoAdAvailable;
        NativeXPlugin.AdFetchFailed -= onNoAdAvailable;
        GetComponent<AudioSource>().Stop();
    }
    
    public void onGameLaunchButtonClicked() {        
        if(this.StartShowingNativeXAd(NativeXAdPlacement.GAMELAUNCH)) {
            uiButtonGameLaunch.interactable = false; // Disable button since ad is being displayed.
        }
    }
    
    public void onMainMenuButtonClicked() {        
        if(this.StartShowingNativeXAd(NativeXAdPlacement.MAINMENU)) {
            uiButtonMainMenu.interactable = false; // Disable button since ad is being displayed.
        }
    }
    
    public void onLevelFailedButtonClicked() {       
        if(this.StartShowingNativeXAd(NativeXAdPlacement.LEVELFAILED)) {
            uiButtonLevelFailed.interactable = false; // Disable button since ad is being displayed.
        }
    }
    
    public void onStoreOpenButtonClicked() {       
        if(this.StartShowingNativeXAd(NativeXAdPlacement.STOREOPEN)) {
            uiButtonStoreOpen.interactable = false; // Disable button since ad is being displayed.
        }
    }
    
    public void onPlayerGenButtonClicked() {        
        if(this.StartShowingNativeXAd(NativeXAdPlacement.PLAYERGENERATED)) {
            uiButtonPlayerGenEvent.interactable = false; // Disable button since ad is being displayed.
        }
    }

    /// <summary>
    /// Shows the ad for one placement only when no other ad holds the lock and the placement
    /// already has a fetched ad. Returns true only when ShowAd reports the ad started, which is
    /// what lets each button handler disable its own button.
    /// </summary>
    private bool StartShowingNativeXAd(NativeXAdPlacement placement) {
        // If there's no ad currently showing and an ad for the placement is available show it
        if(!_internalAdLock && NativeXPlugin.IsAdFetched(placement)) { 
            // The lock is set before ShowAd is called, and it is only cleared in delegateAdShow.
            // If ShowAd returns false and that callback never comes, no further ad can be shown.
            _internalAdLock = true; // Lock so that only one ad is shown at any given time

            // Gets the ad creative info assets (this is not required in order to present the ad)
            NativeXAdInfo adInfo = NativeXPlugin.GetAdInfo(placement);

            // If the ad is going to play audio we should pause playback
            if(adInfo.WillPlayAudio) {
                // Pause rather than Stop, so playback keeps its position. Play() in delegateAdShow
                // then continues the track instead of restarting it.
                GetComponent<AudioSource>().Pause();
            }

            // Sets a callback delegate so we will be notified when the ad is dismissed.
            return NativeXPlugin.ShowAd(placement, true, delegateAdShow); // This returns true if ad starts being shown or false if not.
        }
        
        return false;
    }
    
    /// <summary>
    /// Re-enables the button whose placement name matches. This is what turns a button back on
    /// after its ad was shown and a new ad was fetched. Names that match no placement are ignored.
    /// </summary>
    void onAdFetched(string placementName) {
        // we make the button corresponding to this placement interactable (enables it, whether disabled before or not).
        if(placementName == NativeXAdPlacement.GAMELAUNCH.ToString()) {
            uiButtonGameLaunch.interactable = true;
        } else if(placementName == NativeXAdPlacement.MAINMENU.ToString()) {
            uiButtonMainMenu.interactable = true;
        } else if(placementName == NativeXAdPlacement.STOREOPEN.ToString()) {
            uiButtonStoreOpen.interactable = true;
        } else if(placementName == NativeXAdPlacement.LEVELFAILED.ToString()) {
            uiButtonLevelFailed.interactable = true;
        } else if(placementName == NativeXAdPlacement.PLAYERGENERATED.ToString()) {
            uiButtonPlayerGenEvent.interactable = true;
        }
    }
    
    /// <summary>
    /// NoAdAvailable and AdFetchFailed are both routed here, so either one clears the flag. Nothing
    /// in this class sets it back to true.
    /// </summary>
    void onNoAdAvailable(string placementName) {
        mockFreeCoinsButtonEnabled = false;
    }
    
    // Will be called when the ad is dismissed.
    private void delegateAdShow(string placementName, NativeXAdInfo.AdInfoState state) {
        // The lock is released for every state the callback reports, but music resumes and rewards
        // are summed only when the state is DISMISSED.
        _internalAdLock = false;
        
        if(state == NativeXAdInfo.AdInfoState.DISMISSED) {            
            // If your ad is capable of giving rewards, they are stored in the Rewards array. You can query rewards at any time by calling NativeXPlugin.IsRewardAvailable() and NativeXPlugin.GetRewards().
            // Just for this sample, I will track the total made so far
            if(NativeXPlugin.IsRewardAvailable()) {
                // Each dismissal adds every reward GetRewards returns. For example, rewards of 5
                // and 10 raise a total of 20 to 35.
                foreach(NativeXReward aReward in NativeXPlugin.GetRewards()) {
                    _totalRewards += aReward.Amount;
                }

                Debug.Log("total rewards: " + _totalRewards);
            }

            // Ads were being played, resume your game, sound, music, video recording etc.
            if( !GetComponent<AudioSource>().isPlaying) {
                GetComponent<AudioSource>().Play();
            }
        }
    }
}
