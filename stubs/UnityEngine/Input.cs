// Stand-in for the Unity engine: input, screen, time and the camera.
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { None, Escape }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static KeyCode? key;
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode code) { return key == code; }
		public static Vector3 mousePosition { get { return touchCount > 0 ? (Vector3)touches[0].position : last; } }
		internal static Vector3 last;
		internal static void Reset() { touches = new Touch[0]; acceleration = Vector3.zero; key = null; last = Vector3.zero; }
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen
	{
		public static int width = 720, height = 1280;
		public static int sleepTimeout;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time, realtimeSinceStartup;
		public static int frameCount;
		public static float deltaTime { get; private set; } = Engine.Step;
		/// <summary>A frame begins: its delta is fixed for the whole frame, and time already counts it, as in Unity.</summary>
		internal static void Begin() { deltaTime = Engine.Step * timeScale; time += deltaTime; realtimeSinceStartup += Engine.Step; frameCount++; }
		internal static void Reset() { timeScale = 1; deltaTime = Engine.Step; time = realtimeSinceStartup = 0; frameCount = 0; }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public float nearClipPlane = 0.3f;
		public static Camera main { get { return Engine.Live<Camera>().FirstOrDefault(c => c.tag == "MainCamera"); } }
		public int pixelWidth { get { return Screen.width; } }
		public int pixelHeight { get { return Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float h = orthographicSize, w = h * Screen.width / Screen.height;
			return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * w, c.y + (p.y / Screen.height * 2 - 1) * h, c.z + p.z);
		}
	}
}
