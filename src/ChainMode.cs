/*
 * Chaining modes with explicit values: None 0, Queue 1, Random 2.
 */
using UnityEngine;
using System.Collections;

public enum ChainMode {
	None = 0,
	Queue = 1,
	Random = 2
}
