// Stand-in for the Unity Ads service (UnityEngine.Advertisements): shows nothing and answers with the result named by GAME_AD_RESULT (Finished when unset).
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;
		public static bool isSupported => true;
		public static bool allowPrecache { get; set; }
		public static void Initialize(string appId) => initialized = true;
		public static bool isReady() => initialized;

		public static void Show(string zoneId, ShowOptions options)
		{
			var result = !initialized ? ShowResult.Failed
				: Enum.TryParse(Environment.GetEnvironmentVariable("GAME_AD_RESULT"), true, out ShowResult r) ? r : ShowResult.Finished;
			Debug.Log("Advertisement shown (stand-in): " + result);
			options?.resultCallback?.Invoke(result);
		}

		internal static void Reset() { initialized = false; allowPrecache = false; }
	}
}
