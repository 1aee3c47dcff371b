// Stands in for the Unity engine's immediate-mode GUI so that the menu runs here: a button takes the
// click of its pass when enabled and when the click falls inside its rect as GUI.matrix maps it.
using System.Collections.Generic;

namespace UnityEngine {
	public class GUIStyleState {
		public Texture2D background;
	}

	public class GUIStyle {
		public string name;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI {
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static bool enabled = true;
		// The player's part: the click the current pass carries, in screen pixels (null when none or
		// once a button has used it), and each control the pass drew, one line a control.
		public static Vector3? click;
		public static readonly List<string> drawn = new List<string>();

		// Each OnGUI call starts as in Unity: enabled, with the identity matrix.
		public static void BeginPass(Vector3? carriedClick) {
			matrix = Matrix4x4.identity;
			enabled = true;
			click = carriedClick;
			drawn.Clear();
		}

		public static bool Button(Rect position, string text, GUIStyle style) {
			Rect onScreen = Draw(position, style);
			if(!enabled || click == null || !onScreen.Contains(click.Value)) return false;
			click = null;
			return true;
		}

		public static void Label(Rect position, string text, GUIStyle style) {
			Draw(position, style);
		}

		static Rect Draw(Rect position, GUIStyle style) {
			Vector3 min = matrix.MultiplyPoint3x4(new Vector3(position.x, position.y, 0f));
			Vector3 max = matrix.MultiplyPoint3x4(new Vector3(position.x + position.width, position.y + position.height, 0f));
			Rect onScreen = new Rect(min.x, min.y, max.x - min.x, max.y - min.y);
			string background = style.normal.background == null ? "" : " [" + style.normal.background.name + "]";
			drawn.Add(style.name + background + " at " + onScreen + (enabled ? "" : " disabled"));
			return onScreen;
		}
	}
}
