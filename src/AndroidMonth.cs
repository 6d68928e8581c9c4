/*
 * Months numbered from zero by declaration order, JANUARY 0 through DECEMBER 11.
 */
using UnityEngine;

public enum AndroidMonth {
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
