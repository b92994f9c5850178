/*
 * Enumerates axis choices X, Y and XY with fixed values 0, 1, 2.
 */
using UnityEngine;

public enum Axis
{
	X = 0,
	Y = 1,
	XY = 2
}
