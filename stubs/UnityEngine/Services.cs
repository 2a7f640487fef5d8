// A plain stand-in for the Unity engine: input, screen, time, GUI, saved settings and the application.
using System.Collections.Generic;

namespace UnityEngine {
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public int fingerId;
		public Vector2 position; // pixels, y up
		public TouchPhase phase;
	}

	// The host fills these for the next frame; they hold for that frame only.
	public static class Input {
		public static List<Touch> touches = new List<Touch>();
		public static List<string> keysDown = new List<string>();

		public static bool GetKeyDown (string name) { return keysDown.Contains(name); }
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
		public static float time; // scaled time since the host began
	}

	// What GUI.DrawTexture drew in a frame.
	public struct Drawing {
		public string texture;
		public Rect rect;
		public float rotation;
		public float alpha;
	}

	public static class GUI {
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static Color color = new Color { r = 1, g = 1, b = 1, a = 1 };
		public static List<Drawing> drawn = new List<Drawing>();

		public static void DrawTexture (Rect position, Texture image) {
			drawn.Add(new Drawing { texture = image ? image.name : null, rect = position, rotation = System.MathF.Atan2(matrix.m10, matrix.m00) * 180 / System.MathF.PI, alpha = color.a });
		}
	}

	public static class GUIUtility {
		// GUI space has y down, so a positive angle turns clockwise on screen.
		public static void RotateAroundPivot (float angle, Vector2 pivot) {
			float c = System.MathF.Cos(angle * System.MathF.PI / 180), s = System.MathF.Sin(angle * System.MathF.PI / 180);
			var turn = new Matrix4x4 { m00 = c, m01 = -s, m10 = s, m11 = c, m03 = pivot.x - c * pivot.x + s * pivot.y, m13 = pivot.y - s * pivot.x - c * pivot.y };
			GUI.matrix = turn * GUI.matrix;
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static void SetInt (string key, int value) { values[key] = value; }
		public static bool HasKey (string key) { return values.ContainsKey(key); }
		public static void DeleteAll () { values.Clear(); }
	}

	public static class Application {
		public static int loadedLevel;
		public static List<string> openedURLs = new List<string>(); // for the host to print

		// Takes effect at the end of the frame.
		public static void LoadLevel (int index) { Engine.levelToLoad = index; }
		public static void OpenURL (string url) { openedURLs.Add(url); }
	}
}
