/*
 * Lists the three kinds of crash: Collision, OutOfEnergy and Darkhole.
 */
using UnityEngine;

public enum CrashType
{
	Collision,
	OutOfEnergy,
	Darkhole
}
