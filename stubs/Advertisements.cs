// Stand-in for the Unity Ads service, which can't be had here: initialising makes it ready, and an ad plays whole at once.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		public static bool isSupported => true;

		public static bool isInitialized { get; private set; }

		public static bool isShowing { get; private set; }

		public static void Initialize(string gameId) => isInitialized = true;

		public static bool IsReady(string zoneId) => isInitialized;

		/// <summary>Plays the whole ad at once, then answers Finished.</summary>
		public static void Show(string zoneId, ShowOptions options)
		{
			isShowing = true;
			Debug.Log("Ad shown: " + zoneId);
			isShowing = false;
			options.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
