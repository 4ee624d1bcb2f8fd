/*
 * Picks out one of three orbs by order: First, Second or Third.
 */
using UnityEngine;

public enum OrbId
{
	First,
	Second,
	Third
}
