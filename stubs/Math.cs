// Stand-in for Unity's value types and Mathf, with the members src/ calls.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public override string ToString() {
			return "(" + x + ", " + y + ")";
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString() {
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public static bool operator ==(Rect a, Rect b) {
			return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;
		}

		public static bool operator !=(Rect a, Rect b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return other is Rect && this == (Rect)other;
		}

		public override int GetHashCode() {
			return HashCode.Combine(x, y, width, height);
		}

		public override string ToString() {
			return "(x " + x + ", y " + y + ", width " + width + ", height " + height + ")";
		}
	}

	public static class Mathf {
		/// <summary>True when a and b differ by at most a millionth of the larger (or of 1 near zero).</summary>
		public static bool Approximately(float a, float b) {
			return Math.Abs(a - b) <= 1e-6f * Math.Max(1f, Math.Max(Math.Abs(a), Math.Abs(b)));
		}
	}

	/// <summary>Copies the arrays it is given and gives copies back, as the engine's mesh does.</summary>
	public class Mesh : Object {
		Vector3[] _vertices = new Vector3[0];
		int[] _triangles = new int[0];
		Vector2[] _uv = new Vector2[0];
		Color[] _colors = new Color[0];

		public Vector3[] vertices { get { return (Vector3[])_vertices.Clone(); } set { _vertices = (Vector3[])value.Clone(); } }
		public int[] triangles { get { return (int[])_triangles.Clone(); } set { _triangles = (int[])value.Clone(); } }
		public Vector2[] uv { get { return (Vector2[])_uv.Clone(); } set { _uv = (Vector2[])value.Clone(); } }
		public Color[] colors { get { return (Color[])_colors.Clone(); } set { _colors = (Color[])value.Clone(); } }
	}
}
