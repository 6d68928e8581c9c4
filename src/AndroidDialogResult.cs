/*
 * Outcomes a dialog can report, numbered 0 to 5 in declaration order.
 */
using UnityEngine;

public enum AndroidDialogResult  {
	YES,
	NO,
	RATED,
	REMIND,
	DECLINED,
	CLOSED
}
