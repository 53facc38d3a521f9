// Stand-in for PlayFab's client and service, which can't be had here: players live in this process's memory, callbacks run
// before the call returns, and every call answers an error while the device has no Internet.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PlayFab
{
	public static class PlayFabClientAPI
	{
		static readonly Dictionary<string, Dictionary<string, string>> players = new Dictionary<string, Dictionary<string, string>>();
		static string signedIn;

		/// <summary>Signs in, creating the player on first use.</summary>
		public static void LoginWithCustomID(string customId, Action onSuccess, Action<string> onError)
		{
			if (Offline(onError))
				return;
			if (!players.ContainsKey(customId))
				players[customId] = new Dictionary<string, string>();
			signedIn = customId;
			onSuccess?.Invoke();
		}

		public static void GetUserData(Action<Dictionary<string, string>> onSuccess, Action<string> onError)
		{
			if (!Offline(onError) && SignedIn(onError))
				onSuccess?.Invoke(new Dictionary<string, string>(players[signedIn]));
		}

		/// <summary>Merges data into the signed-in player's.</summary>
		public static void UpdateUserData(Dictionary<string, string> data, Action onSuccess, Action<string> onError)
		{
			if (Offline(onError) || !SignedIn(onError))
				return;
			foreach (KeyValuePair<string, string> pair in data)
				players[signedIn][pair.Key] = pair.Value;
			onSuccess?.Invoke();
		}

		/// <summary>Stand-in only: nobody is signed in any more.</summary>
		public static void SignOut() => signedIn = null;

		static bool Offline(Action<string> onError)
		{
			bool offline = Application.internetReachability == NetworkReachability.NotReachable;
			if (offline)
				onError?.Invoke("PlayFab: no Internet connection");
			return offline;
		}

		static bool SignedIn(Action<string> onError)
		{
			if (signedIn == null)
				onError?.Invoke("PlayFab: nobody is signed in");
			return signedIn != null;
		}
	}
}
