/*
 * Builds the objects of four scenes for Host: each registered builder runs inside Host.Load, so
 * every GameObject it creates joins that scene's object list, and each builder fills the public
 * fields the game scripts read. Small helpers make cameras, labelled buttons placed along the x
 * axis, the coin holder and translation entries. AddComponent runs a script's Awake at once, so a
 * script added before its fields are set sees them unset during Awake. Start, run on the first
 * frame, sees the finished wiring.
 */
using UnityEngine;
using UnityEngine.UI;
using static ButtonInfo;

/// <summary>
/// Plays Unity's part for the scenes: builds each scene's objects and components, wired as its
/// scene file would wire them. Blank sprites and clips stand for the art; all cameras stand at
/// (0, 0, -10), so a button's place on screen is its x and y.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Counts the buttons built since the process began and is never reset, so each button gets an
	/// x no earlier button has had, even across scene loads.
	/// </summary>
	static int lugar;

	/// <summary>
	/// Register replaces any entry of the same name, so calling it again, as each test's setup
	/// does, just rebuilds the same table.
	/// </summary>
	public static void Register()
	{
		Host.Register("Splash", () => Camera("SplashCamera").AddComponent<SceneSplashScreen>());
		Host.Register("Menu", Menu);
		Host.Register("SceneGetCredits", Credits);
		Host.Register("MainGame", MainGame);
	}

	static void Menu()
	{
		// The translation list below picks the first three buttons by index, so their order here
		// matters.
		GameObject camera = Camera("MenuCamera");
		SceneMenu menu = camera.AddComponent<SceneMenu>();
		menu.backgroundLoading = Texto("backgroundLoading").gameObject;
		menu.buttonInfo = new[]
		{
			new ButtonInfo { name = "PlayGame", sprite = Botao("PlayGame"), functionTypeMenu = FunctionTypeMenu.PlayGame },
			new ButtonInfo { name = "GetCredits", sprite = Botao("GetCredits"), functionTypeMenu = FunctionTypeMenu.GetCredits },
			new ButtonInfo { name = "ExitGame", sprite = Botao("ExitGame"), functionTypeMenu = FunctionTypeMenu.ExitGame },
			new ButtonInfo { name = "LanguageBR", sprite = Botao("LanguageBR"), functionTypeMenu = FunctionTypeMenu.SelectBRLanguage },
			new ButtonInfo { name = "LanguageUS", sprite = Botao("LanguageUS"), functionTypeMenu = FunctionTypeMenu.SelectUSLanguage },
			new ButtonInfo { name = "LanguageES", sprite = Botao("LanguageES"), functionTypeMenu = FunctionTypeMenu.SelectESLanguage },
		};
		camera.AddComponent<TranslateLanguage>().objectsToTranslate = new[]
		{
			Traduz("PlayGame", menu.buttonInfo[0].sprite), Traduz("GetCredits", menu.buttonInfo[1].sprite),
			Traduz("ExitGame", menu.buttonInfo[2].sprite), Traduz("LoadingText", menu.backgroundLoading),
		};
	}

	static void Credits()
	{
		GameObject camera = Camera("CreditsCamera");
		GetCredits credits = camera.AddComponent<GetCredits>();
		// GetCredits writes its messages to this Text, and the tests read them from the camera's
		// Text.
		camera.AddComponent<Text>();
		UserData2 userData = Usuario();
		// GetCredits gets this same TextMesh below, so the tests can null only the GetCredits
		// reference to reach its missing-date case.
		userData.textDateTimeOnline = Texto("DateTimeOnline");
		userData.hoursBetweenCollection = 24;
		userData.collectionAmount = 5000;
		credits.scriptUserData = userData.gameObject;
		credits.textDateTimeOnline = userData.textDateTimeOnline;
		credits.zoneAds = "rewardedVideo";
		credits.buttonInfo = new[]
		{
			new ButtonInfo { name = "Back", sprite = Botao("Back"), functionTypeDefault = FunctionTypeDefault.BackToMenu },
			new ButtonInfo { name = "CollectFreeCoins", sprite = Botao("CollectFreeCoins"), functionTypeGetCredits = FunctionTypeGetCredits.CollectFreeCoins },
			VerVideo(),
		};
		camera.AddComponent<TranslateLanguage>().objectsToTranslate = new[]
		{
			Traduz("GetFreeCredits", credits.buttonInfo[1].sprite), Traduz("SeeAVideo", credits.buttonInfo[2].sprite),
		};
	}

	static void MainGame()
	{
		GameObject game = Camera("GameCamera");
		HalloweenSlots slots = game.AddComponent<HalloweenSlots>();
		// Empty reel and bonus arrays make PodeClicarTelaPrincipal true until a test fills them.
		slots.reelInfo = new ReelInfo[0];
		slots.bonusInfo = new BonusInfo { bonus = new BonusArray[0] };
		GetCredits credits = game.AddComponent<GetCredits>();
		UserData2 userData = Usuario();
		userData.textVlrAcumulado1 = Texto("VlrAcumulado1");
		userData.textVlrAcumulado2 = Texto("VlrAcumulado2");
		userData.textVlrAcumulado3 = Texto("VlrAcumulado3");
		credits.scriptUserData = userData.gameObject;
		credits.zoneAds = "rewardedVideo";
		credits.buttonInfo = new[] { VerVideo() };

		// The pay table is shown over the game when the scene opens.
		game.GetComponent<Camera>().enabled = false;
		GameObject table = Camera("PayTableCamera");
		ScenePayTable payTable = table.AddComponent<ScenePayTable>();
		payTable.mainCamera = table.GetComponent<Camera>();
		// The pay table holds both cameras: its own, and the game's camera disabled above.
		payTable.mainGameCamera = game.GetComponent<Camera>();
		payTable.payTablePage = new[] { new Sprite { name = "Page1" }, new Sprite { name = "Page2" }, new Sprite { name = "Page3" } };
		payTable.backGround = new GameObject("PayTablePage").AddComponent<SpriteRenderer>();
		payTable.buttonInfo = new[]
		{
			new ButtonInfo { name = "NextPage", sprite = Botao("NextPage"), functionTypePayTable = FunctionTypePayTable.NextPage },
			new ButtonInfo { name = "BackPage", sprite = Botao("BackPage"), functionTypePayTable = FunctionTypePayTable.BackPage },
			new ButtonInfo { name = "BonusToGame", sprite = Botao("BonusToGame"), functionTypeBonusGame = FunctionTypeBonusGame.BonusToGame },
		};

		GameObject card = new GameObject("DoubleUpCard");
		card.AddComponent<MeshFilter>().mesh = new Mesh { uv = new Vector2[24] };
		card.AddComponent<Animator>();
		card.AddComponent<AudioSource>();
		BonusDobraDeckTexture deck = card.AddComponent<BonusDobraDeckTexture>();
		deck.audioInfo = new[] { new AudioInfo { clipName = "Flip", audioVolume = 100, audioClip = new AudioClip() } };
		deck.aboboraAnimacao = new GameObject("Pumpkin");
		deck.spriteGanhou = new GameObject("SpriteWon");
		deck.spritePerdeu = new GameObject("SpriteLost");

		GameObject roulette = new GameObject("Roulette");
		roulette.AddComponent<SpriteRenderer>();
		roulette.AddComponent<AudioSource>();
		RoletaGiroControle giro = roulette.AddComponent<RoletaGiroControle>();
		giro.velocidadeGiro = 10;
		giro.audioRoletaGirando = new AudioClip();
		giro.audioRoletaStop = new AudioClip();

		GameObject cube = new GameObject("Cube");
		cube.AddComponent<MeshFilter>().mesh = new Mesh { uv = new Vector2[24] };
		cube.AddComponent<CubeTexture>();
	}

	static GameObject Camera(string name)
	{
		GameObject camera = new GameObject(name);
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		return camera;
	}

	/// <summary>A blank sprite with a BoxCollider at a place of its own; its label is a TextMesh on it.</summary>
	static GameObject Botao(string name)
	{
		// The label is the TextMesh that Texto puts on the button object itself, so Traduz and
		// Tela both find the text there.
		GameObject sprite = Texto(name).gameObject;
		// x steps by 3 while the collider is 2 wide, so neighbouring boxes leave a gap of 1. The
		// first three buttons span -1..1, 2..4 and 5..7.
		sprite.transform.position = new Vector3(3 * lugar++, 0);
		sprite.AddComponent<SpriteRenderer>().sprite = new Sprite();
		sprite.AddComponent<BoxCollider>().size = new Vector3(2, 1, 1);
		return sprite;
	}

	static ButtonInfo VerVideo()
	{
		// SeeVideo is both the object name, which the click SeeVideo command looks up, and the
		// ButtonInfo name. Its Animator becomes the click animator.
		GameObject sprite = Botao("SeeVideo");
		return new ButtonInfo { name = "SeeVideo", sprite = sprite, animatorClick = sprite.AddComponent<Animator>(), functionTypeGetCredits = FunctionTypeGetCredits.SeeAVideo };
	}

	static TextMesh Texto(string name) => new GameObject(name).AddComponent<TextMesh>();

	static UserData2 Usuario()
	{
		// The tests look the holder up by the name "Coins". The AudioSource exists before
		// UserData2's Awake runs inside AddComponent, but textCoin is set only after that Awake.
		GameObject user = new GameObject("Coins");
		user.AddComponent<AudioSource>();
		UserData2 userData = user.AddComponent<UserData2>();
		userData.textCoin = user.AddComponent<TextMesh>();
		return userData;
	}

	/// <summary>
	/// Takes the label's TextMesh, which is null when the object has none.
	/// </summary>
	static TranslateObject Traduz(string objectName, GameObject label) =>
		new TranslateObject { ObjectName = objectName, textToTranslate = label.GetComponent<TextMesh>() };
}
