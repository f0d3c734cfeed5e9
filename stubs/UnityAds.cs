/*
 * Stand-in for the Unity Ads SDK. Nothing is fetched: the network is ready once it is initialized
 * with a non-empty game id, and each show is a line in the log.
 */
namespace UnityEngine.Advertisements
{
	public class Advertisement
	{
		static string gameId = "";

		public static void Initialize (string appId)
		{
			gameId = appId;
		}

		public static bool IsReady ()
		{
			return !string.IsNullOrEmpty (gameId);
		}

		public static void Show ()
		{
			if (IsReady ())
				Engine.Log ("ad shown: Unity Ads video " + gameId);
		}
	}
}
