// Stand-in for the Facebook plug-in (sign-in service): each call completes at once by raising its
// event. Init completes, Login signs in, Logout signs out; user data, posts and invites succeed
// only while signed in. The signed-in user's data (userInfo) is set by the host.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// SA_Singleton builds one shared SPFacebook the first time instance or Instance is read, and every
/// SPFacebook call then raises its matching static event at once; the result objects hold only a
/// success flag, and app requests add the recipient list (empty when no recipients are passed) and
/// the message.
/// </summary>
public abstract class SA_Singleton<T> where T : class, new()
{
    static T single;

    public static T instance => single ?? (single = new T());
    public static T Instance => instance;
}

public class SPFacebook : SA_Singleton<SPFacebook>
{
    public static event Action OnInitCompleteAction;
    public static event Action<bool> OnFocusChangedAction;
    public static event Action<FB_Result> OnAuthCompleteAction;
    public static event Action<FB_AppRequestResult> OnAppRequestCompleteAction;
    public static event Action OnLogOut;
    public static event Action<FB_PostResult> OnPostingCompleteAction;
    public static event Action<FB_Result> OnUserDataRequestCompleteAction;

    public FB_UserInfo userInfo = new FB_UserInfo();

    public bool IsLoggedIn { get; private set; }

    public void Init() => OnInitCompleteAction?.Invoke();

    public void Login()
    {
        IsLoggedIn = true;
        OnAuthCompleteAction?.Invoke(new FB_Result(true));
    }

    public void Logout()
    {
        IsLoggedIn = false;
        OnLogOut?.Invoke();
    }

    public void LoadUserData() => OnUserDataRequestCompleteAction?.Invoke(new FB_Result(IsLoggedIn));

    public void SendInvite(string message, string title, string data, string[] to)
    {
        Debug.Log("Facebook invite: " + title);
        OnAppRequestCompleteAction?.Invoke(new FB_AppRequestResult(IsLoggedIn, new List<string>(to ?? new string[0]), message));
    }

    public void FeedShare(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture, string actionName, string actionLink, string reference)
    {
        Debug.Log("Facebook post: " + linkCaption);
        OnPostingCompleteAction?.Invoke(new FB_PostResult(IsLoggedIn));
    }

    /// <summary>The app gains or loses focus, as when the plug-in's dialogs open and close.</summary>
    public void ChangeFocus(bool focus) => OnFocusChangedAction?.Invoke(focus);
}

public class FB_UserInfo
{
    public string Name, UserName, FirstName;
}

public class FB_Result
{
    public FB_Result(bool succeeded)
    {
        IsSucceeded = succeeded;
    }

    public bool IsSucceeded { get; }
}

public class FB_PostResult : FB_Result
{
    public FB_PostResult(bool succeeded) : base(succeeded)
    {
    }
}

public class FB_AppRequestResult : FB_Result
{
    public FB_AppRequestResult(bool succeeded, List<string> recipients, string rawData) : base(succeeded)
    {
        Recipients = recipients;
        RawData = rawData;
    }

    public List<string> Recipients { get; }
    public string RawData { get; }
}

public static class SA_StatusBar
{
    public static string text;
}

public static class AndroidSocialGate
{
    public static void StartShareIntent(string caption, string message, Texture2D texture, string packageNamePattern)
    {
        Debug.Log("Share intent '" + caption + "' to " + packageNamePattern);
    }
}
