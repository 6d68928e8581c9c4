/*
 * Time windows declared widest first but valued TODAY 0 up to ALL_TIME 2.
 */
using UnityEngine;

public enum GPBoardTimeSpan {
		ALL_TIME = 2,
		WEEK = 1,
		TODAY = 0
}
