/*
 * Lists four spaceship states: Idle, Flying, Crashed and OutOfEnergy.
 */
using UnityEngine;

public enum SpaceshipCodition
{
	Idle,
	Flying,
	Crashed,
	OutOfEnergy
}
