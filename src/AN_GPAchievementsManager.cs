/// <summary>
/// Codes for game sign-in, logging, activity and storage results, multiplayer rooms and matches,
/// invitations, requests, leaderboards, achievements, quests, cloud slots, app requests and profile
/// images. Most are enums with explicit integer values. Several sets share values. The real-time
/// packet and message types both map reliable to 0 and unreliable to 1. The quest select codes 1 to
/// 6 line up with the quest states.
/// </summary>
public enum GPConnectionState {
	STATE_UNCONFIGURED = 0 ,
	STATE_DISCONNECTED = 1 ,
	STATE_CONNECTING = 2 ,
	STATE_CONNECTED = 3	
}

public enum GPLogLevel {
	VERBOSE = 0 ,
	INFO = 1 ,
	WARNING = 2 ,
	ERROR = 3 	
}

public enum GP_GamesActivityResultCodes {
	/// <summary>
	/// The first three values match AdroidActivityResultCodes, and the game-specific codes start at
	/// 10001.
	/// </summary>
	RESULT_OK = -1 ,
	RESULT_CANCELED = 0 ,
	RESULT_FIRST_USER = 1 ,
	RESULT_RECONNECT_REQUIRED = 10001 ,
	RESULT_SIGN_IN_FAILED = 10002 ,
	RESULT_LICENSE_FAILED = 10003 ,
	RESULT_APP_MISCONFIGURED = 10004 ,
	RESULT_LEFT_ROOM = 10005 ,
	RESULT_NETWORK_FAILURE = 10006 ,
	RESULT_SEND_REQUEST_FAILED = 10007 ,
	RESULT_INVALID_ROOM = 10008	
}

public enum GP_AppStateStatusCodes {
	/// <summary>
	/// Values are not contiguous: 8 to 13 are unused, and the write and key errors start at 2000.
	/// </summary>
	STATUS_OK = 0 ,
	STATUS_INTERNAL_ERROR = 1 ,
	STATUS_CLIENT_RECONNECT_REQUIRED = 2 ,
	STATUS_NETWORK_ERROR_STALE_DATA = 3 ,
	STATUS_NETWORK_ERROR_NO_DATA = 4 ,
	STATUS_NETWORK_ERROR_OPERATION_DEFERRED = 5 ,
	STATUS_NETWORK_ERROR_OPERATION_FAILED = 6 ,
	STATUS_DEVELOPER_ERROR = 7 ,
	STATUS_INTERRUPTED = 14 ,
	STATUS_TIMEOUT = 15 ,
	STATUS_WRITE_OUT_OF_DATE_VERSION = 2000 ,
	STATUS_WRITE_SIZE_EXCEEDED = 2001 ,
	STATUS_STATE_KEY_NOT_FOUND = 2002 ,
	STATUS_STATE_KEY_LIMIT_EXCEEDED = 2003	
}

public enum GP_RTM_PackageType
{
	RELIABLE = 0 ,
	UNRELIABLE = 1	
}

public enum GP_TBM_MatchTurnStatus {
	MATCH_TURN_STATUS_INVITED = 0 ,
	MATCH_TURN_STATUS_MY_TURN = 1 ,
	MATCH_TURN_STATUS_THEIR_TURN = 2 ,
	MATCH_TURN_STATUS_COMPLETE = 3	
}

public enum GP_TBM_MatchStatus {
	MATCH_STATUS_AUTO_MATCHING = 0 , 
	MATCH_STATUS_ACTIVE = 1 , 
	MATCH_STATUS_COMPLETE = 2 , 
	MATCH_STATUS_EXPIRED = 3 , 
	MATCH_STATUS_CANCELED = 4	
}

public enum GP_TBM_MatchesSortOrder {
	SORT_ORDER_MOST_RECENT_FIRST = 0 ,
	SORT_ORDER_SOCIAL_AGGREGATION = 1	
}

public enum GP_RTM_RoomStatus {
	/// <summary>
	/// ROOM_VARIANT_DEFAULT sits at -1, below the status values, which start at 0.
	/// </summary>
	ROOM_VARIANT_DEFAULT = -1 ,	
	ROOM_STATUS_INVITING = 0 , 
	ROOM_STATUS_AUTO_MATCHING = 1 , 
	ROOM_STATUS_CONNECTING = 2 , 
	ROOM_STATUS_ACTIVE = 3	
}

public enum GP_RTM_MessageType {
	Reliable = 0 , 
	Unreliable = 1	
}

public enum GP_RTM_ParticipantStatus {
	STATUS_NOT_INVITED_YET = 0 , 
	STATUS_INVITED = 1 , 
	STATUS_JOINED = 2 , 
	STATUS_DECLINED = 3 , 
	STATUS_LEFT = 4 , 
	STATUS_FINISHED = 5 , 
	STATUS_UNRESPONSIVE = 6	
}

public enum GP_InvitationType {
	INVITATION_TYPE_REAL_TIME = 0 , 
	INVITATION_TYPE_TURN_BASED = 1	
}

public enum GPGameRequestType {
	TYPE_GIFT = 1 , 
	TYPE_WISH = 2	
}


public enum GPCollectionType {
	GLOBAL = 0 , 
	FRIENDS = 1	
}

public enum GPBoardTimeSpan {
	TODAY = 0 , 
	WEEK = 1 ,
	ALL_TIME = 2	
}

public enum GoogleGender {
	Unknown,
	Male,
	Female
}

/// <summary>
/// These are plain int constants rather than an enum, so a slot number can be passed or compared as
/// an int with no cast.
/// </summary>
public static class GoogleCloudSlot {
	public const int SLOT_0 = 0;
	public const int SLOT_1 = 1;
	public const int SLOT_2 = 2;
	public const int SLOT_3 = 3;
}

public enum GPAchievementType
{
	TYPE_STANDARD = 0,
	TYPE_INCREMENTAL = 1
}

public enum GPAchievementState
{
	STATE_UNLOCKED = 0,
	STATE_REVEALED = 1,
	STATE_HIDDEN = 2
}

	
public enum GP_QuestSortOrder {
	SORT_ORDER_RECENTLY_UPDATED_FIRST = 0 ,	
	SORT_ORDER_ENDING_SOON_FIRST = 1	
}


public enum GP_QuestState {
	STATE_UPCOMING = 1 , 
	STATE_OPEN = 2 , 
	STATE_ACCEPTED = 3 , 
	STATE_COMPLETED = 4 , 
	STATE_EXPIRED = 5 , 
	STATE_FAILED = 6	
}

public enum FBAppRequestState {
	Pending = 0 , 
	Deleted = 1	
}

public enum FBAppRequestActionType {
	Send = 0 , 
	AskFor = 1 , 
	Turn = 2 , 
	/// <summary>
	/// Undefined is 3, placed after the three named action types.
	/// </summary>
	Undefined = 3	
}

public enum GP_QuestsSelect {
	SELECT_UPCOMING = 1 ,
	SELECT_OPEN = 2 , 
	SELECT_ACCEPTED = 3 , 
	SELECT_COMPLETED = 4 , 
	SELECT_EXPIRED = 5 , 
	SELECT_FAILED = 6 , 
	/// <summary>
	/// 101 and 102 have no matching GP_QuestState member.
	/// </summary>
	SELECT_COMPLETED_UNCLAIMED = 101 , 
	SELECT_ENDING_SOON = 102
}

public enum FacebookProfileImageSize {
	/// <summary>
	/// Member names are lowercase, so ToString() gives large, normal, small or square exactly as
	/// written.
	/// </summary>
	large , normal , small , square
}
