/*
 * Names the four corner positions a jigsaw piece can take.
 */
using UnityEngine;

public enum JigsawPieceLocation
{
	TopLeft,
	TopRight,
	BottomLeft,
	BottomRight
}
