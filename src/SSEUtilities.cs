/*
 * Builds a one-quad mesh for an atlas sprite, sized from its original pixel width and height times
 * a scale and tinted with a single color. Static arrays serve as scratch buffers shared by every
 * call.
 */
using UnityEngine;

public static class SSEUtilities
{
	static Vector3[] vertices = new Vector3[4];
	static int[] triangles = new int[6];
	static Vector2[] uvs = new Vector2[4];
	static Color[] colors = new Color[4];
	
	public static Mesh CreateMesh (SpriteInfo info, Vector2 scale, Color color)
	{
		Mesh mesh = new Mesh();
		
		// Corners run bottom-left, top-left, top-right, bottom-right around the origin, so a 64x32
		// sprite at scale (1,1) spans -32..32 by -16..16.
		vertices[0] = new Vector3(-0.5f * info.OriginalWidth * scale.x, -0.5f * info.OriginalHeight * scale.y, 0);
		vertices[1] = new Vector3(-0.5f * info.OriginalWidth * scale.x, 0.5f * info.OriginalHeight * scale.y, 0);
		vertices[2] = new Vector3(0.5f * info.OriginalWidth * scale.x, 0.5f * info.OriginalHeight * scale.y, 0);
		vertices[3] = new Vector3(0.5f * info.OriginalWidth * scale.x, -0.5f * info.OriginalHeight * scale.y, 0);
		
		// The triangles (0,1,2) and (0,2,3) split the quad along its bottom-left to top-right
		// diagonal.
		triangles = new[] { 0, 1, 2, 0, 2, 3 };
		
		// UV corners follow the vertex order, so each vertex samples the matching corner of the
		// sprite's atlas rectangle.
		uvs[0] = new Vector2(info.UV.x, info.UV.y);
		uvs[1] = new Vector2(info.UV.x, info.UV.y + info.UV.height);
		uvs[2] = new Vector2(info.UV.x + info.UV.width, info.UV.y + info.UV.height);
		uvs[3] = new Vector2(info.UV.x + info.UV.width, info.UV.y);
		
		for (int i = 0; i < colors.Length; i++)
		{
			colors[i] = color;
		}
		
		mesh.vertices = vertices;
		mesh.triangles = triangles;
		mesh.uv = uvs;
		mesh.colors = colors;
		
		return mesh;
	}
}
