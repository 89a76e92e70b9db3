// Stand-in for the network check (UnityEngine.Network.TestConnection): Error when GAME_NETWORK is "offline", else connected.
using System;

namespace UnityEngine
{
	public enum ConnectionTesterStatus { Error = -2, Undetermined = -1, PublicIPIsConnectable = 0 }

	public static class Network
	{
		public static ConnectionTesterStatus TestConnection() =>
			Environment.GetEnvironmentVariable("GAME_NETWORK") == "offline" ? ConnectionTesterStatus.Error : ConnectionTesterStatus.PublicIPIsConnectable;
	}
}
