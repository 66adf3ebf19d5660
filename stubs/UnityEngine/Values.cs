// Stand-in for Unity's value types Vector2, Mathf, Color, Rect and LayerMask.
using System;

namespace UnityEngine {
	public struct Vector2 {
		public float x;
		public float y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 one {
			get { return new Vector2(1, 1); }
		}

		public static Vector2 operator -(Vector2 v) {
			return new Vector2(-v.x, -v.y);
		}

		public static bool operator ==(Vector2 a, Vector2 b) {
			return a.x == b.x && a.y == b.y;
		}

		public static bool operator !=(Vector2 a, Vector2 b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return other is Vector2 && this == (Vector2)other;
		}

		public override int GetHashCode() {
			return x.GetHashCode() ^ (y.GetHashCode() << 2);
		}

		public override string ToString() {
			return "(" + x + ", " + y + ")";
		}
	}

	public struct Mathf {
		public static int Abs(int value) {
			return Math.Abs(value);
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	// Nothing reads a sprite's rectangle here, so it keeps none of its values.
	public struct Rect {
		public Rect(float x, float y, float width, float height) {
		}
	}

	// Unity's built-in layers; a project's own layers would be set in the editor.
	public struct LayerMask {
		static readonly string[] layers = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };

		public static int NameToLayer(string layerName) {
			return string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(layers, layerName);
		}

		public static string LayerToName(int layer) {
			return layer >= 0 && layer < layers.Length ? layers[layer] : "";
		}
	}
}
