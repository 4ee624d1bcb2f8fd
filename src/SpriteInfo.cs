using UnityEngine;
using System;

/// <summary>
/// Information about a single sprite in an atlas.
/// </summary>
[Serializable]
public class SpriteInfo
{
	/// <summary>
	/// Index of this sprite in atlas
	/// </summary>
	public int IndexInAtlas = -1;
	
	/// <summary>
	/// Name of this sprite
	/// </summary>
	public string Name = string.Empty;
	
	/// <summary>
	/// UV Rectangle
	/// </summary>
	public Rect UV = new Rect();
	
	/// <summary>
	/// Original width of file
	/// </summary>
	public int OriginalWidth = -1;
	
	/// <summary>
	/// Original height of file
	/// </summary>
	public int OriginalHeight = -1;
	
	/// <summary>
	/// Compares every field, including UV, with Rect equality; si must be non-null or this throws.
	/// </summary>
	public bool IsEqualTo(SpriteInfo si)
	{
		bool res = si.IndexInAtlas == IndexInAtlas &&
			si.Name == Name &&
				si.OriginalHeight == OriginalHeight &&
					si.OriginalWidth == OriginalWidth &&
						si.UV == UV;
		return res;
	}
	
	/// <summary>
	/// Debug text: name, atlas index, UV rectangle, then width x height.
	/// </summary>
	public override string ToString ()
	{
		return Name + " index=" + IndexInAtlas + " uv=" + UV + " " + OriginalWidth + "x" + OriginalHeight;
	}
}
