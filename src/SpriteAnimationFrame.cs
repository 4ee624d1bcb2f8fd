/*
 * Pairs a frame's string id with the mesh used for that frame.
 */
using System;

using UnityEngine;

// Frame
[Serializable]
public class SpriteAnimationFrame
{
	public string Id;
	public Mesh Mesh;

	public SpriteAnimationFrame(string id)
	{
		Id = id;
	}
}
