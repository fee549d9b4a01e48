// Stand-in for the game engine (UnityEngine): touch, key and on-screen keyboard input, as the
// runner sets it for each frame.
namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Touch? touch;
		public static bool escape;

		public static int touchCount { get { return touch.HasValue ? 1 : 0; } }

		/// <summary>
		/// The index is ignored; any index returns the single touch the runner set.
		/// </summary>
		public static Touch GetTouch(int index) { return touch.Value; }

		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && escape; }
	}

	public enum TouchScreenKeyboardType { Default }

	public class TouchScreenKeyboard
	{
		public static bool visible;
		public static TouchScreenKeyboard open;

		public string text;

		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder)
		{
			visible = true;
			open = new TouchScreenKeyboard { text = text };
			return open;
		}
	}
}
