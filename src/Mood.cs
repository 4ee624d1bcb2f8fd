/*
 * Lists five mood states, from Idle through Crying.
 */
using UnityEngine;

public enum Mood
{
	Idle,
	FlyingHappy,
	CrashingScream,
	MagnetActive,
	Crying
}
