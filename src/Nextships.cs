/*
 * Enumerations shared by the rest of the program, grouped by prefix (Android, AN_, FB_, GP, GAD,
 * audio). They hold named constants only and carry no behaviour. Members with no explicit value
 * are numbered 0, 1, 2 and onward in declaration order, so inserting a member renumbers every
 * member after it.
 */
using UnityEngine;


/// <summary>
/// Explicit values let an integer activity result cast straight to a member, so -1 becomes
/// RESULT_OK and 0 becomes RESULT_CANCELED.
/// </summary>
public enum AdroidActivityResultCodes
{
    RESULT_OK = -1,
    RESULT_CANCELED = 0,
    RESULT_FIRST_USER = 1
}

public enum AndroidDialogResult
{
    YES,
    NO,
    RATED,
    REMIND,
    DECLINED,
    CLOSED
}

public enum AndroidCameraImageFormat
{
    JPG,
    PNG
}

/// <summary>
/// Members number from zero, so (int)AndroidMonth.MARCH is 2, and a calendar month number needs one
/// subtracted before casting (3 becomes MARCH).
/// </summary>
public enum AndroidMonth
{
    JANUARY,
    FEBRUARY,
    MARCH,
    APRIL,
    MAY,
    JUNE,
    JULY,
    AUGUST,
    SEPTEMBER,
    OCTOBER,
    NOVEMBER,
    DECEMBER
}

/// <summary>
/// Granted is 0 and denied is -1, so default(AN_PermissionState) is PERMISSION_GRANTED.
/// </summary>
public enum AN_PermissionState
{
    PERMISSION_GRANTED = 0,
    PERMISSION_DENIED = -1
}

public enum AN_PlusBtnAnnotation
{
    ANNOTATION_NONE = 0,
    ANNOTATION_BUBBLE = 1,
    ANNOTATION_INLINE = 2
}

public enum AN_PlusBtnSize
{
    SIZE_SMALL = 0,
    SIZE_MEDIUM = 1,
    SIZE_TALL = 2,
    SIZE_STANDARD = 3
}



public enum AN_PushNotificationService
{
    Google,
    OneSignal,
    Parse
}



public enum AN_Bool
{
    Yes,
    No
}

public enum AN_InAppType
{
    Consumable,
    NonConsumable,
    Subscription
}


public enum AN_LicenseRequestResult
{
    RESULT_LICENSED = 0,
    RESULT_RETRY = 1,
    RESULT_NOT_LICENSED = 2,
    ERROR_CHECK_IN_PROGRESS = 3,
    ERROR_INVALID_PACKAGE_NAME = 4,
    ERROR_INVALID_PUBLIC_KEY = 5,
    ERROR_MISSING_PERMISSION = 6,
    ERROR_NON_MATCHING_UID = 7,
    ERROR_NOT_MARKET_MANAGED = 8,
    ERROR_UNKNOWN = 9
}



public enum AN_CameraCaptureType
{
    Thumbnail,
    FullSizePhoto
}



public enum AN_SoomlaEventType
{
    SOOMLA_EVENT_STARTED = 1,
    SOOMLA_EVENT_FINISHED = 2,
    SOOMLA_EVENT_CNACELED = 3,
    SOOMLA_EVENT_FAILED = 4
}



public enum AN_SoomlaSocialProvider
{
    FACEBOOK = 1,
    TWITTER = 2,
    GOOGLE = 3,
    INSTAGRAM = 4
}


/// <summary>
/// Disabled is member 0, so a field of this type left unset reads as Disabled.
/// </summary>
public enum AudioPickSubItemMode
{
    Disabled,
    Random,
    RandomNotSameTwice,
    Sequence,
    SequenceWithRandomStart,
    AllSimultaneously,
    TwoSimultaneously,
    StartLoopSequenceWithFirst,
    RandomNotSameTwiceOddsEvens
}

public enum AudioSubItemType
{
    Clip,
    Item
}


////[FB]	/////

public enum FB_AppRequestState
{
    Pending,
    Deleted
}

/// <summary>
/// No member is 0, so default(FB_Gender) is an unnamed value that is neither Male nor Female.
/// </summary>
public enum FB_Gender
{
    Male = 1,
    Female = 2
}
    
public enum FB_HttpMethod
{
    GET,
    POST,
    DELETE
}

public enum FB_ProfileImageSize
{
    large,
    normal,
    small,
    square
}


public enum FB_PermissionStatus
{
    Granted,
    Declined
}



public enum FB_RequestActionType
{
    Send,
    AskFor,
    Turn,
    Undefined
}



/// <summary>
/// STATE_UNLOCKED is 0, so an unset field of this type reads as unlocked.
/// </summary>
public enum GPAchievementState
{
    STATE_UNLOCKED = 0,
    STATE_REVEALED = 1,
    STATE_HIDDEN = 2
}

public enum GPAchievementType
{
    TYPE_STANDARD = 0,
    TYPE_INCREMENTAL = 1
}

public enum GPCollectionType
{
    GLOBAL = 0,
    FRIENDS = 1
}



/// <summary>
/// The members are declared in reverse, but comparisons follow the values, so TODAY &lt; WEEK &lt;
/// ALL_TIME.
/// </summary>
public enum GPBoardTimeSpan
{
    ALL_TIME = 2,
    WEEK = 1,
    TODAY = 0
}



public enum GPConnectionState
{
    STATE_UNCONFIGURED = 0,
    STATE_DISCONNECTED = 1,
    STATE_CONNECTING = 2,
    STATE_CONNECTED = 3
}


public enum GPGameRequestType
{
    TYPE_GIFT = 1,
    TYPE_WISH = 2
}

public enum GPLogLevel
{
    VERBOSE,
    INFO,
    WARNING,
    ERROR
}


/// <summary>
/// The values skip from 7 to 14 and then jump to 2000. Casting an unlisted integer such as 8 gives
/// a value with no name.
/// </summary>
public enum GP_AppStateStatusCodes
{
    STATUS_OK = 0,
    STATUS_INTERNAL_ERROR = 1,
    STATUS_CLIENT_RECONNECT_REQUIRED = 2,
    STATUS_NETWORK_ERROR_STALE_DATA = 3,
    STATUS_NETWORK_ERROR_NO_DATA = 4,
    STATUS_NETWORK_ERROR_OPERATION_DEFERRED = 5,
    STATUS_NETWORK_ERROR_OPERATION_FAILED = 6,
    STATUS_DEVELOPER_ERROR = 7,
    STATUS_INTERRUPTED = 14,
    STATUS_TIMEOUT = 15,
    STATUS_WRITE_OUT_OF_DATE_VERSION = 2000,
    STATUS_WRITE_SIZE_EXCEEDED = 2001,
    STATUS_STATE_KEY_NOT_FOUND = 2002,
    STATUS_STATE_KEY_LIMIT_EXCEEDED = 2003
}


public enum GADBannerSize
{
    BANNER = 1,
    SMART_BANNER = 2,
    FULL_BANNER = 3,
    LEADERBOARD = 4,
    MEDIUM_RECTANGLE = 5
}


public enum GADInAppResolution
{
    RESOLUTION_SUCCESS = 0,
    RESOLUTION_FAILURE = 1,
    RESOLUTION_INVALID_PRODUCT = 2,
    RESOLUTION_CANCELLED = 3
}




/// <summary>
/// The first three values match AdroidActivityResultCodes, and the game-specific codes start at
/// 10001.
/// </summary>
public enum GP_GamesActivityResultCodes
{
    RESULT_OK = -1,
    RESULT_CANCELED = 0,
    RESULT_FIRST_USER = 1,
    RESULT_RECONNECT_REQUIRED = 10001,
    RESULT_SIGN_IN_FAILED = 10002,
    RESULT_LICENSE_FAILED = 10003,
    RESULT_APP_MISCONFIGURED = 10004,
    RESULT_LEFT_ROOM = 10005,
    RESULT_NETWORK_FAILURE = 10006,
    RESULT_SEND_REQUEST_FAILED = 10007,
    RESULT_INVALID_ROOM = 10008
}



public enum GP_InvitationType
{
    INVITATION_TYPE_REAL_TIME = 0,
    INVITATION_TYPE_TURN_BASED = 1
}
    


public enum GP_QuestSortOrder
{
    SORT_ORDER_RECENTLY_UPDATED_FIRST = 0,
    SORT_ORDER_ENDING_SOON_FIRST = 1
}

/// <summary>
/// No member is 0, so an unset field of this type holds an unnamed value.
/// </summary>
public enum GP_QuestState
{
    STATE_UPCOMING = 1,
    STATE_OPEN = 2,
    STATE_ACCEPTED = 3,
    STATE_COMPLETED = 4,
    STATE_EXPIRED = 5,
    STATE_FAILED = 6
}
