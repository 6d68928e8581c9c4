/*
 * Image file format choice, numbered by declaration order: JPG 0, PNG 1.
 */
using UnityEngine;

public enum AndroidCameraImageFormat {
	JPG, PNG	
}
