// Stand-in for the Unity engine's time, input, screen, camera, application, log, random and URL services.
using System;
using System.Linq;

namespace UnityEngine
{
	/// <summary>Game time: each frame lasts 1/captureFramerate (1/60 when 0) times timeScale; no wall clock.</summary>
	public static class Time
	{
		internal static double now;
		public static float time => (float)now;
		public static float timeScale { get; set; } = 1f;
		public static int captureFramerate { get; set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float deltaTime => (captureFramerate > 0 ? 1f / captureFramerate : 1f / 60f) * timeScale;
		internal static void Reset() { now = 0; timeScale = 1f; captureFramerate = 0; fixedDeltaTime = 0.02f; }
	}

	/// <summary>The pointer, fed by the host with SetPointer.</summary>
	public static class Input
	{
		static bool held, pendingDown, down;
		public static Vector3 mousePosition { get; private set; }
		public static bool GetMouseButtonDown(int button) => button == 0 && down;

		/// <summary>A press shows as GetMouseButtonDown during the next frame only.</summary>
		public static void SetPointer(Vector3 screenPosition, bool pressed)
		{
			mousePosition = screenPosition;
			if (pressed && !held) pendingDown = true;
			held = pressed;
		}
		internal static void BeginFrame() { down = pendingDown; pendingDown = false; }
		internal static void EndFrame() { down = false; }
		internal static void Reset() { held = pendingDown = down = false; mousePosition = Vector3.zero; }
	}

	public enum ScreenOrientation { Portrait = 1, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1080 by 1920, unlike Unity, which reports the real screen size.
		/// </summary>
		public static int width => 1080;
		public static int height => 1920;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
	}

	/// <summary>An orthographic camera of fixed size; the screen centre is the camera's x, y.</summary>
	public sealed class Camera : Behaviour
	{
		public float orthographicSize = 16f;

		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera")
			.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		float UnitsPerPixel => 2f * orthographicSize / Screen.height;
		/// <summary>
		/// The point's z passes through unchanged here, while Unity takes it as a distance from the
		/// camera and adds the camera's z.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(
			transform.position.x + (p.x - Screen.width / 2f) * UnitsPerPixel,
			transform.position.y + (p.y - Screen.height / 2f) * UnitsPerPixel, p.z);
		public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(
			Screen.width / 2f + (p.x - transform.position.x) / UnitsPerPixel,
			Screen.height / 2f + (p.y - transform.position.y) / UnitsPerPixel, p.z - transform.position.z);
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; } = -1;
		public static void OpenURL(string url)
		{
			// Logs and records the URL; Unity would open it.
			Console.WriteLine("OpenURL " + url);
			EngineHost.Urls.Add(url);
		}
	}

	public static class Debug
	{
		public static void Log(object message) => EngineHost.Write(message?.ToString() ?? "Null");
	}

	/// <summary>Seeded from GAME_SEED when set.</summary>
	public static class Random
	{
		static System.Random rng = new System.Random();
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
		/// <summary>
		/// max is never returned here; Unity's float Range includes it.
		/// </summary>
		public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
		internal static void Reset()
		{
			var seed = Environment.GetEnvironmentVariable("GAME_SEED");
			rng = int.TryParse(seed, out var s) ? new System.Random(s) : new System.Random();
		}
	}

	public class WWW
	{
		public static string EscapeURL(string s) => Uri.EscapeDataString(s);
	}
}
