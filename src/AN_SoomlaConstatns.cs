/*
 * Integer-valued enumerations of options and result codes, from social providers and purchase
 * types to license check results and permission state. Most members carry explicit numbers, so
 * casting to int gives fixed codes.
 */
using UnityEngine;


public enum AN_SoomlaSocialProvider {
	FACEBOOK 	= 1,
	TWITTER 	= 2,
	GOOGLE 		= 3,
	INSTAGRAM 	= 4
}

public enum AN_InAppType {
	Consumable 		= 0,
	NonConsumable 	= 1,
	Subscription 	= 2
}

public enum AN_SoomlaEventType {
	SOOMLA_EVENT_STARTED 	= 1,
	SOOMLA_EVENT_FINISHED 	= 2,
	SOOMLA_EVENT_CNACELED 	= 3,
	SOOMLA_EVENT_FAILED 	= 4
}

public enum AN_PushNotificationService {
	Google 		= 0,
	OneSignal 	= 1,
	Parse 		= 2
}


public enum AN_CameraCaptureType  {
	Thumbnail 		= 0,
	FullSizePhoto 	= 1
}



public enum AN_Bool {
	/// <summary>
	/// Yes is 0, so an unset AN_Bool field reads as Yes.
	/// </summary>
	Yes = 0,
	No 	= 1
}


public enum  AN_LicenseRequestResult {
	RESULT_LICENSED 			= 0,
	RESULT_RETRY 				= 1,
	RESULT_NOT_LICENSED			= 2,
	ERROR_CHECK_IN_PROGRESS 	= 3,
	ERROR_INVALID_PACKAGE_NAME 	= 4,
	ERROR_INVALID_PUBLIC_KEY 	= 5,
	ERROR_MISSING_PERMISSION 	= 6,
	ERROR_NON_MATCHING_UID		= 7,
	ERROR_NOT_MARKET_MANAGED	= 8,
	ERROR_UNKNOWN 				= 9
}

public enum AN_PlusBtnSize {
	SIZE_SMALL = 0,
	SIZE_MEDIUM = 1,
	SIZE_TALL = 2,
	SIZE_STANDARD = 3	
}

public enum AN_PlusBtnAnnotation {
	ANNOTATION_NONE = 0,
	ANNOTATION_BUBBLE = 1,
	ANNOTATION_INLINE = 2	
}

/// <summary>
/// These values match Android's PackageManager constants: 0 for granted and -1 for denied.
/// </summary>
public enum AN_PermissionState {
	PERMISSION_GRANTED = 0,
	PERMISSION_DENIED = -1
}
