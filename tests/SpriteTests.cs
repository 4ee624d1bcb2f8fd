/*
 * Checks the quad SSEUtilities.CreateMesh builds from a sprite, and SpriteInfo's IsEqualTo and
 * ToString.
 */
using UnityEngine;
using Xunit;

public class SpriteTests {
	static SpriteInfo Sprite() {
		return new SpriteInfo { Name = "ship", IndexInAtlas = 3, UV = new Rect(0.25f, 0.5f, 0.25f, 0.125f), OriginalWidth = 64, OriginalHeight = 32 };
	}

	[Fact]
	public void CreateMeshMakesAQuadOfTheScaledSpriteWithItsAtlasUVs() {
		var color = new Color(1f, 0.5f, 0f, 1f);
		Mesh mesh = SSEUtilities.CreateMesh(Sprite(), new Vector2(0.5f, 1f), color);

		// Width 64 × 0.5 and height 32 × 1 are both 32, so the corners sit at ±16 around the
		// origin.
		Assert.Equal(new[] { new Vector3(-16, -16, 0), new Vector3(-16, 16, 0), new Vector3(16, 16, 0), new Vector3(16, -16, 0) }, mesh.vertices);
		Assert.Equal(new[] { new Vector2(0.25f, 0.5f), new Vector2(0.25f, 0.625f), new Vector2(0.5f, 0.625f), new Vector2(0.5f, 0.5f) }, mesh.uv);
		// The two triangles share the diagonal from vertex 0 to vertex 2.
		Assert.Equal(new[] { 0, 1, 2, 0, 2, 3 }, mesh.triangles);
		Assert.Equal(new[] { color, color, color, color }, mesh.colors);
	}

	[Fact]
	public void IsEqualToComparesTheUVAndToStringNamesEveryField() {
		var other = Sprite();
		Assert.True(Sprite().IsEqualTo(other));
		// Only the UV height changes, and IsEqualTo then returns false.
		other.UV = new Rect(0.25f, 0.5f, 0.25f, 0.25f);
		Assert.False(Sprite().IsEqualTo(other));

		Assert.Equal("ship index=3 uv=" + Sprite().UV + " 64x32", Sprite().ToString());
	}
}
