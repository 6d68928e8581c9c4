/*
 * Game request kinds numbered from 1, so 0 is no defined member.
 */
using UnityEngine;

public enum GPGameRequestType {
		TYPE_GIFT = 1,
		TYPE_WISH = 2
}
