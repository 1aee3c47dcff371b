// Stands in for the Unity engine's rects, vectors, matrices and screen so that the menu runs here.
using System;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public static Quaternion identity { get { return new Quaternion { w = 1f }; } }
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		/// <summary>
		/// This prints the four numbers bare with up to one decimal, unlike Unity's Rect, which
		/// labels them as x:, y:, width:, height: with two decimals.
		/// </summary>
		public override string ToString() {
			return FormattableString.Invariant($"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})");
		}
	}

	// Rows 0 to 2 of a transform matrix; the last row is always (0, 0, 0, 1).
	public struct Matrix4x4 {
		public float m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23;

		public static Matrix4x4 identity {
			get { return TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(1f, 1f, 1f)); }
		}

		// Translation, then rotation, then scale, as a point is mapped: scaled, rotated, moved.
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) {
			Matrix4x4 m = new Matrix4x4();
			m.m00 = (1f - 2f * (q.y * q.y + q.z * q.z)) * s.x;
			m.m01 = 2f * (q.x * q.y - q.z * q.w) * s.y;
			m.m02 = 2f * (q.x * q.z + q.y * q.w) * s.z;
			m.m10 = 2f * (q.x * q.y + q.z * q.w) * s.x;
			m.m11 = (1f - 2f * (q.x * q.x + q.z * q.z)) * s.y;
			m.m12 = 2f * (q.y * q.z - q.x * q.w) * s.z;
			m.m20 = 2f * (q.x * q.z - q.y * q.w) * s.x;
			m.m21 = 2f * (q.y * q.z + q.x * q.w) * s.y;
			m.m22 = (1f - 2f * (q.x * q.x + q.y * q.y)) * s.z;
			m.m03 = pos.x;
			m.m13 = pos.y;
			m.m23 = pos.z;
			return m;
		}

		public Vector3 MultiplyPoint3x4(Vector3 p) {
			return new Vector3(m00 * p.x + m01 * p.y + m02 * p.z + m03,
				m10 * p.x + m11 * p.y + m12 * p.z + m13,
				m20 * p.x + m21 * p.y + m22 * p.z + m23);
		}
	}

	public static class Screen {
		public static int width { get; private set; } = 1024;
		public static int height { get; private set; } = 768;

		/// <summary>
		/// Here the new size takes effect at once and fullscreen is ignored, whereas Unity switches
		/// resolution only when the current frame ends.
		/// </summary>
		public static void SetResolution(int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}
}
