/*
 * Activity result codes whose values match Android's RESULT_OK, RESULT_CANCELED and
 * RESULT_FIRST_USER.
 */
using UnityEngine;

public enum AdroidActivityResultCodes {
	RESULT_OK = -1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1
}
