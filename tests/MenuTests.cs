/*
 * Runs the splash and the menu through Program's commands. The tests check the scene Host has
 * loaded, the prefs, the labels and flag colours, and the alerts printed to the captured output.
 */
using System.Collections.Generic;
using PlayFab;
using UnityEngine;
using Xunit;

public class MenuTests : Cena
{
	[Fact]
	public void Splash_online_signs_in_loads_the_saved_data_and_opens_the_menu_after_two_seconds()
	{
		// Saves data for this device's player, then signs out so the splash has to sign in by
		// itself.
		PlayFabClientAPI.LoginWithCustomID(SystemInfo.deviceUniqueIdentifier, null, null);
		PlayFabClientAPI.UpdateUserData(new Dictionary<string, string> { ["Coins"] = "1234", ["LastCollection"] = "42" }, null, null);
		PlayFabClientAPI.SignOut();

		Host.Load("Splash");
		// 1.9 seconds is 114 frames: the data is already copied but the menu is not yet open, and
		// 0.2 more passes the two seconds.
		Cmd("wait 1.9");
		Assert.Equal("Splash", Host.sceneName);
		Assert.Equal("1234", PlayerPrefs.GetString("Coins"));
		Assert.Equal("42", PlayerPrefs.GetString("LastCollection"));
		Cmd("wait 0.2");
		Assert.Equal("Menu", Host.sceneName);
	}

	[Fact]
	public void Splash_offline_signs_nobody_in_so_the_menu_cannot_fetch_the_data_later()
	{
		Cmd("offline", "android");
		Host.Load("Splash");
		Cmd("wait 2.1");
		Assert.Equal("Menu", Host.sceneName);
		// Offline nothing was fetched, so Coins is never set.
		Assert.False(PlayerPrefs.HasKey("Coins"));

		// Offline the tap gives message 5, and online with nobody signed in it gives message 6.
		// GetCredits adds message 7 on a new line.
		Cmd("tap PlayGame");
		Assert.Contains("Aviso: Você não possui conexão com a Internet no momento! [Ok]", saida.ToString());
		Cmd("online", "tap PlayGame");
		Assert.Contains("Aviso: Não foi possível carregar seus dados. [Ok]", saida.ToString());
		Cmd("tap GetCredits");
		Assert.Contains("Aviso: Não foi possível carregar seus dados.\nSe o problema persistir, avise-nos! [Ok]", saida.ToString());
		Assert.Equal("Menu", Host.sceneName);
	}

	[Fact]
	public void Menu_first_start_seeds_the_prefs_and_comes_up_in_portuguese_with_exit_only_on_android()
	{
		Abrir("Menu");
		Assert.Equal("0", PlayerPrefs.GetString("LastCollection"));
		Assert.Equal("BR", PlayerPrefs.GetString("SelectedLanguage"));
		Assert.Equal("0", PlayerPrefs.GetString("ShowedMsgGetFreeCoins"));
		Assert.Equal("Iniciar Jogo", Em<TextMesh>("PlayGame").text);
		Assert.Equal(Color.gray, Em<SpriteRenderer>("LanguageBR").material.color);
		Assert.False(Obj("ExitGame").active);
		Assert.False(Obj("backgroundLoading").active);

		// The exit button is hidden on desktop and shown once the menu opens on Android.
		Cmd("android");
		Abrir("Menu");
		Assert.True(Obj("ExitGame").active);
	}

	[Fact]
	public void Menu_flags_translate_at_once_gray_the_chosen_flag_and_save_it()
	{
		Abrir("Menu");
		// The chosen flag turns gray and the others white, and the labels change without reopening
		// the scene.
		Cmd("click LanguageUS");
		Assert.Equal("Play Game", Em<TextMesh>("PlayGame").text);
		Assert.Equal("Coins", Em<TextMesh>("GetCredits").text);
		Assert.Equal(Color.gray, Em<SpriteRenderer>("LanguageUS").material.color);
		Assert.Equal(Color.white, Em<SpriteRenderer>("LanguageBR").material.color);
		Assert.Equal("US", PlayerPrefs.GetString("SelectedLanguage"));

		Cmd("click LanguageES");
		Assert.Equal("Iniciar Juego", Em<TextMesh>("PlayGame").text);
		Assert.Equal(Color.gray, Em<SpriteRenderer>("LanguageES").material.color);
		Assert.Equal(Color.white, Em<SpriteRenderer>("LanguageUS").material.color);
		Assert.Equal("ES", PlayerPrefs.GetString("SelectedLanguage"));
	}

	[Fact]
	public void Menu_play_after_the_splash_fetched_the_data_hides_the_banner_and_opens_the_game()
	{
		// By 2.1 seconds the splash has signed in and fetched the data. The loading object is
		// fetched before the click because the scene switch replaces Host's object list.
		Host.Load("Splash");
		Cmd("wait 2.1");
		GameObject loading = Obj("backgroundLoading");
		Cmd("click PlayGame");
		Assert.Equal("MainGame", Host.sceneName);
		Assert.True(loading.active);
		Assert.Contains("Banner hidden", saida.ToString());
	}

	[Fact]
	public void Menu_get_credits_opens_the_credits_with_coins_and_shows_message_5_offline_without()
	{
		Cmd("android", "offline");
		Abrir("Menu");
		Cmd("tap GetCredits");
		Assert.Equal("Menu", Host.sceneName);
		Assert.Contains("Aviso: Você não possui conexão com a Internet no momento! [Ok]", saida.ToString());

		// Still offline, ten coins in the prefs are enough to open the credits.
		Cmd("pref Coins 10", "tap GetCredits");
		Assert.Equal("SceneGetCredits", Host.sceneName);
	}

	[Fact]
	public void Menu_messages_show_as_alerts_on_android_only()
	{
		// On desktop no alert is printed.
		Cmd("offline");
		Abrir("Menu");
		Cmd("click PlayGame");
		Assert.DoesNotContain("Aviso", saida.ToString());
	}

	[Fact]
	public void Menu_exit_shows_the_loading_background_on_android_and_quits()
	{
		Cmd("android");
		Abrir("Menu");
		Cmd("tap ExitGame");
		Assert.True(Application.quitRequested);
		Assert.True(Obj("backgroundLoading").active);
	}

	[Fact]
	public void Menu_on_android_a_held_touch_clicks_once_escape_quits_right_shift_swallows_the_frame_and_left_shift_blocks_touches()
	{
		Cmd("android");
		Abrir("Menu");
		// A Began touch at PlayGame comes in each of two frames.
		for (int i = 0; i < 2; i++)
		{
			Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(Obj("PlayGame").transform.position.x, 0) });
			Program.Frames(1);
		}
		// The output holds message 6 but never the message 7 line.
		Assert.Contains("Não foi possível carregar seus dados. [Ok]", saida.ToString());
		Assert.DoesNotContain("avise-nos", saida.ToString());

		PlayerPrefs.SetString("Coins", "10");
		// Right shift held with Escape in the same frame keeps the game running.
		Input.keys.Add(KeyCode.RightShift);
		Cmd("key Escape");
		Assert.False(Application.quitRequested);

		// Left shift keeps the tap from opening the game even though Coins is now set.
		Input.keys.Add(KeyCode.LeftShift);
		Cmd("tap PlayGame");
		Assert.Equal("Menu", Host.sceneName);

		Cmd("key Escape");
		Assert.True(Application.quitRequested);
	}
}
