/*
 * Tells a normal level apart from a left or right bonus level.
 */
using UnityEngine;

public enum LevelType
{
	Normal,
	LeftBonus,
	RightBonus
}
