/*
 * Two flare kinds, Negative and Positive, valued 0 and 1.
 */
using UnityEngine;

public enum FlareType
{
	Negative = 0,
	Positive = 1
}
