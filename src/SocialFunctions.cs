/*
 * Connects the game to a Facebook plug-in and pays in-game coins for sharing and liking. Awake
 * subscribes handlers to the plug-in's static events and then starts its initialisation. OnInit
 * and OnAuth set the static login flag and ask for the user's data. FixedUpdate polls the flags
 * and runs two steps once each: a further user-data request, then building the name used in feed
 * posts. A feed post starts from FBShare or Post, and OnPost adds coins to PlayerPrefs according
 * to which of fbshare or fbincentive is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SocialFunctions : MonoBehaviour {
	/// <summary>
	/// loaded and authenticated are set true in Awake and act as one-shot gates: FixedUpdate clears
	/// each one after its step runs, and nothing shown sets them true again.
	/// </summary>
	public static bool loaded;
	/// <summary>
	/// Set true by OnUserDataLoaded when the data request succeeds.
	/// </summary>
	public static bool IsUserInfoLoaded = false;
	public static bool IsFrindsInfoLoaded = false;
	/// <summary>
	/// Set by OnInit and OnAuth from the plug-in's IsLoggedIn, and cleared by OnLogOut.
	/// </summary>
	public static bool FBIsAuntificated = false;
	public static bool authenticated;
	void Awake () 
	{
		instance = this;
		SPFacebook.OnInitCompleteAction += OnInit;
		
		SPFacebook.OnFocusChangedAction += OnFocusChanged;
		SPFacebook.OnAuthCompleteAction     += OnAuth;
		SPFacebook.OnAppRequestCompleteAction += OnAppRequestCompleteAction;
		SPFacebook.OnLogOut += OnLogOut;
		loaded = true;
		authenticated = true;

		SPFacebook.OnPostingCompleteAction   		+= OnPost;

		// Init is called after every subscription so that the completion event reaches OnInit.
		SA_Singleton<SPFacebook>.instance.Init();
	}
	
	void OnEnable()
	{
		
	}

	void OnDestroy()
	{
		// The plug-in's events are static, so Awake's handlers are removed with this object.
		SPFacebook.OnInitCompleteAction -= OnInit;
		SPFacebook.OnFocusChangedAction -= OnFocusChanged;
		SPFacebook.OnAuthCompleteAction -= OnAuth;
		SPFacebook.OnAppRequestCompleteAction -= OnAppRequestCompleteAction;
		SPFacebook.OnLogOut -= OnLogOut;
		SPFacebook.OnPostingCompleteAction -= OnPost;
		SPFacebook.OnUserDataRequestCompleteAction -= OnUserDataLoaded;
	}

	void FixedUpdate(){
		// The first branch asks the plug-in directly for user data once after login. The else-if
		// waits for that data and then builds username once, so one tick never does both.
		if(FBIsAuntificated && authenticated)
		{
			SA_Singleton<SPFacebook>.Instance.LoadUserData();
			authenticated = false;
		} else if(IsUserInfoLoaded && loaded){
						
			// string.Empty adds nothing, so a Name of "Ann" and a UserName of "ann1" give
			// "Annann1". PostMessage sends this value with each feed post.
			username = SA_Singleton<SPFacebook>.instance.userInfo.Name+string.Empty+SA_Singleton<SPFacebook>.instance.userInfo.UserName;

			loaded = false;
		}
	}


	void OnAppRequestCompleteAction (FB_AppRequestResult result) {
		if(result.IsSucceeded) {
			foreach(string user in result.Recipients) {
				Debug.Log(user);
			}
			Debug.Log("Original Facebook Responce: " + result.RawData);
		} else {
			Debug.Log("App request has failed");
		}
		
		// The handler removes itself after the first result, so only one app request is logged.
		SPFacebook.OnAppRequestCompleteAction -= OnAppRequestCompleteAction;
	}
	
	void OnLogOut() {
		FBIsAuntificated = false;
	}
	
	void OnInit() {
		if (SA_Singleton<SPFacebook>.instance.IsLoggedIn) {
			FBIsAuntificated = true;
			// The local LoadUserData is used here because it subscribes OnUserDataLoaded before it
			// sends the request.
			LoadUserData();
		} else {
			FBIsAuntificated = false;
		}
	}
	
	void LoadUserData() {
		// Subscribing just before each request ties one handler to that request. OnUserDataLoaded
		// removes it again, so repeated logins do not stack handlers.
		SPFacebook.OnUserDataRequestCompleteAction += OnUserDataLoaded;
		SA_Singleton<SPFacebook>.instance.LoadUserData();
	}
	
	void OnAuth(FB_Result result) {
		if (SA_Singleton<SPFacebook>.instance.IsLoggedIn) {
			FBIsAuntificated = true;
			LoadUserData();
		} else {
			FBIsAuntificated = false;
		}
	}
	void OnPost(FB_PostResult res)
	{
		if (res.IsSucceeded)
		{
			// fbshare is checked first. A share pays 20 coins, marks FBShare and clears its
			// flag, so 100 coins become 120. An incentive pays 15 and clears its flag.
			if(fbshare)
			{
			    if (PlayerPrefs.GetString("Sound") == "Enabled")
					AudioController.Play("CashEarn");
				int coin = PlayerPrefs.GetInt("Coin");
				coin += 20;
				PlayerPrefs.SetInt("Coin", coin);
				PlayerPrefs.SetString("FBShare", "Shared");
				fbshare = false;
			}
			else if (fbincentive)
			{
				if (PlayerPrefs.GetString("Sound")=="Enabled")
					AudioController.Play("CashEarn");
				int coin = PlayerPrefs.GetInt("Coin");
				coin += 15;
				PlayerPrefs.SetInt("Coin", coin);
				fbincentive = false;
			}
		}
	}
	void OnFocusChanged(bool focus) {
		Debug.Log("FB OnFocusChanged: " + focus);
		if(!focus)
		{
			// A time scale of 0 stops time-scaled play while the app is out of focus. Regaining
			// focus sets it back to 1.
			Time.timeScale = 0f;
		} else {
			Time.timeScale = 1f;
		}
	}
	

	public static SocialFunctions instance;
	public bool fbshare = false;
	public bool fbincentive = false;







	/// <summary>
	/// When not logged in, the login panel is shown and LoginWindow is told which network to use.
	/// Otherwise the Facebook panel is shown.
	/// </summary>
	public void FBStart()
	{
		if(!FBIsAuntificated)
		{
			ActivateElements.instance.ActivateE("LoginPanel");
			LoginWindow.socialnetwork = "Facebook";
		} else {
			ActivateElements.instance.ActivateE("FacebookPanel");
		}
	}

	public Texture2D screenshot;

	/// <summary>
	/// Waits the given number of seconds, then logs in or out by name. Any other name does nothing.
	/// </summary>
	public IEnumerator Button(float time, string functionname)
	{
		yield return new WaitForSeconds(time);
		switch(functionname)
		{
		case "FBlogin":
			SA_Singleton<SPFacebook>.instance.Login();
			break;
		case "FBLogOut":
			SA_Singleton<SPFacebook>.Instance.Logout();
			break;
		}
	}
	
	public void FBLogin()
	{
		StartCoroutine(Button(0.25f, "FBlogin"));
		// The panel is hidden at once, while the login call runs 0.25 seconds later.
		ActivateElements.instance.DeActivateE("LoginPanel");
	}
	
	public void FBLogOut()
	{
		StartCoroutine(Button(0.25f, "FBLogOut"));
		ActivateElements.instance.DeActivateE("FacebookPanel");
	}
	
	public void InviteFriends()
	{
		string message = "Hi";
		string title = "Play with me";
		
		SA_Singleton<SPFacebook>.instance.SendInvite(message, title, string.Empty, null);
	}

	public void LikePage()
	{
		Application.OpenURL("fb://page/FACEBOOK_PAGE_ID");
		// The reward of 20 coins and the FBLike mark are granted as soon as the page is opened,
		// without any result from Facebook.
		if (PlayerPrefs.GetString("Sound") == "Enabled")
			AudioController.Play("CashEarn");
		int coin = PlayerPrefs.GetInt("Coin");
		coin += 20;
		PlayerPrefs.SetInt("Coin", coin);
		PlayerPrefs.SetString("FBLike", "Liked");
	}

	void OnUserDataLoaded(FB_Result result) {
		// Removing the handler first means each subscription made in LoadUserData handles exactly
		// one result.
		SPFacebook.OnUserDataRequestCompleteAction -= OnUserDataLoaded;
		if(result.IsSucceeded) {

			SA_StatusBar.text = "User data loaded";
			IsUserInfoLoaded = true;
			// text needs to be assigned to a UI Text for the first name to be shown.
			text.text = SA_Singleton<SPFacebook>.Instance.userInfo.FirstName;
		} else {
			SA_StatusBar.text = "Opps, user data load failed, something was wrong";
			Debug.Log( "Opps, user data load failed, something was wrong");
		}
	}

	public Text text;
	private string username = string.Empty;


	public void Post(){
		// The incentive path runs only when Everyplay reports neither support nor recording
		// support. It sets fbincentive so that a later successful post pays 15 coins.
		if (!Everyplay.IsSupported() && !Everyplay.IsRecordingSupported())
		{
			fbincentive = true;
			EventsManager.TakeScreenShot();
		} else 
			PostMessage();
	}

	public void PostScreenShot()
	{
		StartCoroutine(PostFBScreenshot());
	}
	public void FBShare()
	{
		fbshare = true;
		PostMessage();
	}
	void PostMessage () {
		// username is passed as the third argument and stays empty until FixedUpdate has built it.
		SA_Singleton<SPFacebook>.instance.FeedShare(string.Empty,"https://media.example/img2/Screenshot_12272015115809PM.png",username,"Crossy Death","Road Crossing Game ","https://media.example/img2/Screenshot_12272015115809PM.png", string.Empty, string.Empty, string.Empty);
	}

	IEnumerator PostFBScreenshot()
	{
		// Waiting for the end of the frame lets rendering finish before ReadPixels copies the
		// screen into the texture.
		yield return new WaitForEndOfFrame();

		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0f, 0f, width, height), 0, 0);
		// Apply pushes the copied pixels into the texture before it is handed to the share intent.
		tex.Apply();
		EventsManager.ScreenShotTaken();
		AndroidSocialGate.StartShareIntent("Hello Share Intent", "This is my text to share", tex, "facebook.katana"); // first paremetr is Activity Tile, second is Media Body
	}
	
	/// <summary>
	/// Same share intent as PostFBScreenshot, but for a texture that is passed in, after a delay of
	/// the given number of seconds.
	/// </summary>
	IEnumerator ScreenShotPost(float time, Texture2D tex)
	{
		yield return new WaitForSeconds(time);
		
		AndroidSocialGate.StartShareIntent("Hello Share Intent", "This is my text to share", tex, "facebook.katana"); // first paremetr is Activity Tile, second is Media Body
	}
}
