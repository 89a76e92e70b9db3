// Stand-in for the sign-in and leaderboard services (UnityEngine.Social and the KTGameCenter plug-in): nobody is ever signed in.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser { bool authenticated { get; } }
}

namespace UnityEngine
{
	public static class Social
	{
		sealed class NoUser : ILocalUser { public bool authenticated => false; }
		public static ILocalUser localUser { get; } = new NoUser();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Debug.Log("ReportScore " + score + " to " + board + ": not signed in");
			callback?.Invoke(false);
		}

		public static void ShowLeaderboardUI() => Debug.Log("Leaderboard asked for (not signed in)");
	}
}

/// <summary>The Game Center plug-in: Authenticate answers one second of game time later, not authenticated.</summary>
public class KTGameCenter
{
	static KTGameCenter shared;
	public static KTGameCenter SharedCenter() => shared ?? (shared = new KTGameCenter());

	public event Action<string> GCUserAuthenticated;
	public event Action<string, string> GCScoreSubmitted;
	public string PlayerAlias => "";
	public string PlayerName => "";
	public string PlayerId => "";

	public void Authenticate() => UnityEngine.EngineHost.Later(1f, () => GCUserAuthenticated?.Invoke("not authenticated"));

	internal static void Reset() => shared = null;
}
