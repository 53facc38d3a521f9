using System.Collections.Generic;
using PlayFab;
using UnityEngine;

/// <summary>
/// Player data kept on PlayFab: the player signs in with this device's id, and the "Coins" and
/// "LastCollection" saved there are copied into PlayerPrefs.
/// </summary>
public static class PlayFabTeste
{
	public static void Login()
	{
		PlayFabClientAPI.LoginWithCustomID(SystemInfo.deviceUniqueIdentifier, null, Debug.Log);
	}

	/// <summary>
	/// On success stores Coins and LastCollection; a player with no saved Coins gets the starting
	/// 5000. On an error nothing is stored.
	/// </summary>
	public static void GetUserData()
	{
		PlayFabClientAPI.GetUserData(data =>
		{
			string coins;
			string lastCollection;

			PlayerPrefs.SetString("Coins", data.TryGetValue("Coins", out coins) ? coins : "5000");

			if(data.TryGetValue("LastCollection", out lastCollection))
				PlayerPrefs.SetString("LastCollection", lastCollection);
		}, Debug.Log);
	}

	public static void SetUserData(double coins, string lastCollection)
	{
		Dictionary<string, string> data = new Dictionary<string, string>();
		data["Coins"] = coins.ToString();
		data["LastCollection"] = lastCollection;

		PlayFabClientAPI.UpdateUserData(data, null, Debug.Log);
	}
}
