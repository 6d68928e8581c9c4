/*
 * Achievement kinds: standard is 0 and incremental is 1.
 */
using UnityEngine;

public enum GPAchievementType  {
		TYPE_STANDARD = 0,
		TYPE_INCREMENTAL = 1
}
