/// <summary>
/// Enums for in-app product kinds, license check results, and plus-button annotation and size
/// options.
/// </summary>
public enum AN_InAppType {
	Consumable,
	NonConsumable,
	Subscription
}


public enum AN_LicenseRequestResult {
	/// <summary>
	/// Values 0 to 2 are RESULT_ codes and 3 to 9 are ERROR_ codes.
	/// </summary>
	RESULT_LICENSED = 0 ,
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

//Google Plus

public enum AN_PlusBtnAnnotation {
	ANNOTATION_NONE = 0,
	ANNOTATION_BUBBLE = 1,
	ANNOTATION_INLINE = 2	
}
	
public enum AN_PlusBtnSize {
	SIZE_SMALL,
	SIZE_MEDIUM,
	SIZE_TALL,
	SIZE_STANDARD
}
