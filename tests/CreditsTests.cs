/*
 * Drives the credits and game scenes through Program's commands. The tests check the coins saved
 * in PlayerPrefs, the coin label, and the message that GetCredits writes to the credits camera's
 * Text.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CreditsTests : Cena
{
	/// <summary>
	/// Null means no message has been written yet.
	/// </summary>
	static string Mensagem() => Em<Text>("CreditsCamera").text;

	static UserData2 Usuario() => Em<UserData2>("Coins");

	[Fact]
	public void Collect_adds_the_daily_coins_counting_up_and_saves_the_collection_time()
	{
		Cmd("pref Coins 1000", "pref SelectedLanguage BR", "android");
		Abrir("SceneGetCredits");
		// 1000 plus the 5000 collection is saved as 6000 at once, while the label needs more than
		// 30 frames to count up and shows 6000 after 60.
		Cmd("click CollectFreeCoins", "wait 0.5");
		Assert.Equal("6000", PlayerPrefs.GetString("Coins"));
		Assert.NotEqual("6000", Em<TextMesh>("Coins").text);
		Cmd("wait 0.5");
		Assert.Equal("6000", Em<TextMesh>("Coins").text);
		TimeSpan desde = DateTime.Now - DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("LastCollection")));
		Assert.InRange(desde.TotalSeconds, 0, 5);
		Assert.Null(Mensagem());
	}

	[Fact]
	public void Collect_is_refused_too_soon_at_5000_coins_offline_and_without_a_date_field()
	{
		Cmd("android", "pref Coins 4999", "pref SelectedLanguage BR");
		Abrir("SceneGetCredits");
		// Parsing ToString drops the fraction of a second, so a little over 5:10:20 has passed.
		// Just under 18:49:40 of the 24 hours remains, so the seconds start with 3.
		PlayerPrefs.SetString("LastCollection", (DateTime.Parse(DateTime.Now.ToString()) - new TimeSpan(5, 10, 20)).ToBinary().ToString());
		Cmd("click CollectFreeCoins");
		Assert.StartsWith("Crédito diário já utilizado!\nFaltam: 18 : 49 : 3", Mensagem());

		PlayerPrefs.SetString("LastCollection", "0");
		// With the collection date reset, 4999 plus 1 makes exactly 5000, which is already
		// refused.
		Usuario().AddCoins(1, false, 0);
		Cmd("click CollectFreeCoins");
		Assert.Equal("Crédito deve ser menor que 5000!", Mensagem());

		PlayerPrefs.SetString("SelectedLanguage", "US");
		Cmd("click CollectFreeCoins");
		Assert.Equal("Coins must be less than 5000!", Mensagem());

		Cmd("offline", "click CollectFreeCoins");
		Assert.Equal("You do not currently have an Internet connection!", Mensagem());

		Cmd("online");
		Em<GetCredits>("CreditsCamera").textDateTimeOnline = null;
		Cmd("click CollectFreeCoins");
		Assert.Equal("Field date not supported!", Mensagem());
		// None of the refused collects changed the balance.
		Assert.Equal("5000", PlayerPrefs.GetString("Coins"));
	}

	[Fact]
	public void Watch_a_video_adds_100_coins()
	{
		Abrir("SceneGetCredits");
		Cmd("click SeeVideo");
		Assert.Equal("5100", PlayerPrefs.GetString("Coins"));
	}

	[Fact]
	public void Watch_a_video_in_the_game_first_stops_auto_spin_shows_nothing_while_busy_and_pays_into_the_total()
	{
		Abrir("MainGame");
		HalloweenSlots slots = Em<HalloweenSlots>("GameCamera");
		slots.autoSpin = true;
		// With auto-spin on, the first click only turns it off and pays nothing.
		Cmd("click SeeVideo");
		Assert.False(slots.autoSpin);
		Assert.Equal("5000", PlayerPrefs.GetString("Coins"));

		// A spinning reel, and then an entered bonus, each make the click pay nothing.
		slots.reelInfo = new[] { new ReelInfo { spinning = true } };
		Cmd("click SeeVideo");
		slots.reelInfo[0].spinning = false;
		slots.bonusInfo.bonus = new[] { new BonusArray { enterInBonus = true } };
		Cmd("click SeeVideo");
		Assert.Equal("5000", PlayerPrefs.GetString("Coins"));

		slots.bonusInfo.bonus[0].enterInBonus = false;
		Cmd("click SeeVideo");
		Assert.Equal("5100", PlayerPrefs.GetString("Coins"));
		// The 100 coins also land in the game's totalAfterPayment.
		Assert.Equal(100, slots.totalAfterPayment);
	}

	[Fact]
	public void See_video_button_is_white_with_its_click_animator_on_once_an_ad_is_ready()
	{
		Abrir("SceneGetCredits");
		Assert.Equal(Color.white, Em<SpriteRenderer>("SeeVideo").material.color);
		Assert.True(Em<Animator>("SeeVideo").enabled);
	}

	[Fact]
	public void Back_returns_to_the_menu()
	{
		Abrir("SceneGetCredits");
		Cmd("click Back");
		Assert.Equal("Menu", Host.sceneName);
	}
}
