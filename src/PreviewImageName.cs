/*
 * Lists ten preview image names, each written with a Preview_ prefix.
 */
using UnityEngine;

public enum PreviewImageName
{
	Preview_Bonus,
	Preview_Bonus_Entrance,
	Preview_Bumper,
	Preview_Cannons,
	Preview_DarkHole,
	Preview_Lock,
	Preview_Other_Finish,
	Preview_Portal,
	Preview_Puzzle,
	Preview_Slice
}
