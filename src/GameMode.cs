/*
 * Lists the two play modes, Adventure and TimeAttack.
 */
using UnityEngine;

public enum GameMode
{
	Adventure,
	TimeAttack
}
