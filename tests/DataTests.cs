/*
 * Exercises UserData2 and UserData on objects built by hand outside any scene. Frames are run with
 * Program.Frames to watch the coin label count and the jackpots drain.
 */
using System.Collections.Generic;
using PlayFab;
using UnityEngine;
using Xunit;

public class DataTests : Cena
{
	/// <summary>
	/// Same shape as the scene's coin holder, plus a label for the first jackpot only.
	/// </summary>
	static UserData2 Usuario2()
	{
		GameObject user = new GameObject("User");
		user.AddComponent<AudioSource>();
		UserData2 data = user.AddComponent<UserData2>();
		data.textCoin = user.AddComponent<TextMesh>();
		data.textVlrAcumulado1 = new GameObject("Jackpot1").AddComponent<TextMesh>();
		return data;
	}

	[Fact]
	public void UserData2_coins_start_at_5000_and_gains_count_up_with_sound_to_the_exact_balance_while_falls_show_at_once()
	{
		UserData2 data = Usuario2();
		Assert.Equal("5000", PlayerPrefs.GetString("Coins"));

		data.AddCoins(100, true, 300);
		Assert.Equal("5100", PlayerPrefs.GetString("Coins"));
		Assert.True(data.GetComponent<AudioSource>().isPlaying);
		Program.Frames(1);
		// One frame after a gain of 100 the label shows 5003, though the pref already holds 5100.
		Assert.Equal("5003", data.textCoin.text);
		Assert.True(data.pagandoCoins);
		Program.Frames(30);
		Assert.Equal(5100, data.fluxCoins);
		Assert.Equal("5100", data.textCoin.text);

		data.AddCoins(-600, true, 300);
		Program.Frames(1);
		// A fall of 600 shows as 4500 on the next frame, with no counting.
		Assert.Equal("4500", data.textCoin.text);
		Assert.False(data.pagandoCoins);
		data.AddCoins(50, false, 0);
		Assert.Equal("4550", data.textCoin.text);
	}

	[Fact]
	public void UserData2_jackpots_start_at_their_floors_grow_by_the_reference_and_drain_to_zero_in_100_frames()
	{
		PlayerPrefs.SetFloat("VlrAcumulado1", 120);
		PlayerPrefs.SetFloat("VlrAcumulado2", 300);
		UserData2 data = Usuario2();
		// A saved 120 comes back as 620, a saved 300 stays 300, and the unsaved third starts at
		// 1200.
		Assert.Equal(620, data.vlrAcumulado1);
		Assert.Equal(300, data.vlrAcumulado2);
		Assert.Equal(1200, data.vlrAcumulado3);

		// A reference of 10000 adds 0.1 to the first jackpot; a reference of 0 raises the second
		// to 1000.
		data.AddVlrAcumulado(1, 10000);
		Assert.Equal(620.1, data.vlrAcumulado1, 5);
		Assert.Equal(620.1f, PlayerPrefs.GetFloat("VlrAcumulado1"));
		Assert.Equal(620.1.ToString("n2"), data.textVlrAcumulado1.text);
		data.AddVlrAcumulado(2, 0);
		Assert.Equal(1000, data.vlrAcumulado2);

		data.PagarVlrAcumulado(3);
		// Draining 1200 over 100 frames takes 12 a frame, so 12 is left after 99.
		Program.Frames(99);
		Assert.Equal(12, data.vlrAcumulado3, 2);
		Program.Frames(1);
		Assert.Equal(0, data.vlrAcumulado3);
	}

	[Fact]
	public void UserData2_experience_gains_one_level_on_crossing_the_threshold_which_doubles()
	{
		UserData2 data = Usuario2();
		// From a threshold of 1000, 999 stays at level 1, and one more reaches level 2 with the
		// threshold doubled to 2000. Adding 3000 then makes 4000, level 3 and a threshold of 4000.
		data.AddExperience(999);
		Assert.Equal(1, data.level);
		data.AddExperience(1);
		Assert.Equal(2, data.level);
		Assert.Equal(2000, PlayerPrefs.GetFloat("ExperienceToLevel"));
		data.AddExperience(3000);
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
		Assert.Equal(4000, data.experienceToLevel);
		Assert.Equal(4000, PlayerPrefs.GetFloat("Experience"));
	}

	[Fact]
	public void UserData_coins_save_to_playfab_and_count_up_with_the_sound_turned_off_at_the_end()
	{
		// Signing in first gives UpdateUserData a player to write, and "7" checks that
		// LastCollection is sent with the coins.
		PlayFabTeste.Login();
		GameObject user = new GameObject("User");
		AudioSource audio = user.AddComponent<AudioSource>();
		UserData data = user.AddComponent<UserData>();
		data.textCoin = user.AddComponent<TextMesh>();
		data.audioInfo = new[] { new AudioInfo { audioVolume = 50, audioClip = new AudioClip() } };
		PlayerPrefs.SetString("LastCollection", "7");
		Program.Frames(1);
		Assert.Equal("5000", data.textCoin.text);

		data.AddCoins(100, true, 300);
		Dictionary<string, string> salvo = null;
		PlayFabClientAPI.GetUserData(d => salvo = d, null);
		Assert.Equal("5100", salvo["Coins"]);
		Assert.Equal("7", salvo["LastCollection"]);
		Assert.Equal("5100", PlayerPrefs.GetString("Coins"));
		Assert.Same(data.audioInfo[0].audioClip, audio.clip);
		// An audioVolume of 50 becomes a volume of 0.5.
		Assert.Equal(0.5f, audio.volume);
		Assert.True(audio.isPlaying);

		Program.Frames(1);
		Assert.Equal("5003", data.textCoin.text);
		Program.Frames(30);
		Assert.Equal("5100", data.textCoin.text);
		Assert.False(audio.enabled);
	}
}
