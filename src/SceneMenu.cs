/*
 * Drives the main menu: each frame a mouse click or a new touch becomes a raycast from this
 * object's camera. The ButtonInfo whose sprite was hit then has a method named "Menu" plus its
 * menu enum value invoked. Play and credits need a "Coins" PlayerPrefs entry, and without it they
 * first try a PlayFab data load, reporting failures through an Android alert. Start writes
 * first-run PlayerPrefs defaults before highlighting the stored language. Language buttons save a
 * code and refresh texts and flags through ChangeLanguage.
 */
using System;
using AppAdvisory.Ads;
using TheNextFlow.UnityPlugins;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneMenu : MonoBehaviour 
{	
	public GameObject backgroundLoading;
	public ButtonInfo[] buttonInfo;	

	/// <summary>
	/// Kept in PlayerPrefs as the string form of DateTime.ToBinary, and decoded back into
	/// lastCollectionDT in Start.
	/// </summary>
	private long lastCollection;
	private DateTime lastCollectionDT;

	/// <summary>
	/// True while an alert is open, so MostrarMsg opens at most one at a time; the dialog's OK
	/// callback clears it.
	/// </summary>
	private bool clicouNoBotaoHardware;
	/// <summary>
	/// Set when a touch begins and cleared once no finger is down, so a held finger produces a
	/// single click.
	/// </summary>
	private bool touching;

	/// <summary>
	/// After the first failed load, later failures show messages 6 and 7 together instead of
	/// message 6 alone.
	/// </summary>
	private bool apresentouMsgErroLoadingDataPlayFab;
	
	void Start () 
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		if(backgroundLoading != null)
			backgroundLoading.SetActive(false);

		//Inicializa a data da última coleta na primeira vez que entrar no app
		if(!PlayerPrefs.HasKey("LastCollection"))
			PlayerPrefs.SetString("LastCollection", "0");
		
		//Configura o padrao de jogo brasil na primeira vez que jogar o jogo
		if(!PlayerPrefs.HasKey("SelectedLanguage"))
			PlayerPrefs.SetString("SelectedLanguage", "BR");

		//Salva que não apresentou mensagem de pegar crédito gratis
		if(!PlayerPrefs.HasKey("ShowedMsgGetFreeCoins"))
		{
			Debug.Log("Entrou Aqui");
			PlayerPrefs.SetString("ShowedMsgGetFreeCoins", "0");
		}

		// Int64.Parse throws on a non-numeric entry; the first-run default above ensures at least
		// "0". A zero is rewritten with a default DateTime's binary form before decoding.
		lastCollection = Int64.Parse(PlayerPrefs.GetString("LastCollection"));
		if(lastCollection == 0)
		{
			lastCollection = new DateTime().ToBinary();
			PlayerPrefs.SetString("LastCollection", lastCollection.ToString());
		}

		lastCollectionDT = DateTime.FromBinary(lastCollection);

		// Index 2 is fixed by Inspector order, and that button is shown only on Android.
		buttonInfo[2].sprite.SetActive(Application.platform == RuntimePlatform.Android);

		clicouNoBotaoHardware = false;

		apresentouMsgErroLoadingDataPlayFab = false;

		// Runs after the "SelectedLanguage" default is written, so the highlight lookup has a
		// stored code to use.
		ChangeLanguage();
	}
	
	void Update()
	{
		// On Android, holding RightShift ignores all input, holding LeftShift blocks touches, and
		// Escape (the back key) quits. Other platforms use the left mouse button only.
		if(Application.platform == RuntimePlatform.Android)
		{	
			if(Input.GetKey(KeyCode.RightShift))
			{
			}
			else if(Input.GetKey(KeyCode.Escape))
			{
				MenuExitGame();
			}
			else if(!Input.GetKey(KeyCode.LeftShift))
				TouchScreen();
		}
			
		else 
			MouseLeftClick();
	}
		
	void  MouseLeftClick()
	{
		if (Input.GetMouseButtonDown (0))
		{
			Click(Input.mousePosition);
		}
	}
	
	void TouchScreen()
	{
		if(Input.touchCount <= 0)
		{
			touching = false;
		}
		if(Input.touchCount > 0 && !touching)
		{
			if( Input.GetTouch(0).phase == TouchPhase.Began && !touching)
			{
				touching = true;
				Click(Input.GetTouch(0).position);
			}
			else if(Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
			{
				touching = false;
			}
		}
	}
	
	void Click (Vector3 position)
	{
		Ray ray = GetComponent<Camera>().ScreenPointToRay(position);
		
		RaycastHit hit;
		// Hits beyond 100 units are ignored. Every ButtonInfo whose sprite is the hit transform
		// fires, so duplicate entries fire more than once.
		if (Physics.Raycast (ray, out hit, 100))
		{
			foreach(ButtonInfo currentButtonInfo in buttonInfo)
			{
				if(currentButtonInfo.sprite!= null && hit.transform == currentButtonInfo.sprite.transform )
				{
					// For example, PlayGame becomes MenuPlayGame. The name is matched only at
					// runtime, so renaming either the enum value or the method breaks the link
					// without a compile error.
					Invoke("Menu" + currentButtonInfo.functionTypeMenu, 0);
				}
			}
		}
	}

	#region Menu

	void MenuPlayGame()
	{	
		// A missing "Coins" means no local player data, and play goes ahead only when
		// LoadPlayFabData reports the key present.
		if(!PlayerPrefs.HasKey("Coins"))
		{
			if(LoadPlayFabData())
				PlayGame();
		}
		else
			PlayGame();
	}

	void PlayGame()
	{
		Singleton<AdsManager>.instance.HideBanner();

		if(backgroundLoading != null)
			backgroundLoading.SetActive(true);

		SceneManager.LoadScene("MainGame");
	}
	
	void MenuGetCredits()
	{
		if(!PlayerPrefs.HasKey("Coins"))
		{
			if(LoadPlayFabData())
				SceneGetCredits();
		}
		else
			SceneGetCredits();
	}

	void SceneGetCredits()
	{
		Singleton<AdsManager>.instance.HideBanner();

		if(backgroundLoading != null)
			backgroundLoading.SetActive(true);

		SceneManager.LoadScene("SceneGetCredits");
	}

	/// <summary>
	/// Returns true only when "Coins" exists. Offline, it shows message 5 and returns false.
	/// Online, it requests user data and checks the key right after that call returns.
	/// </summary>
	bool LoadPlayFabData()
	{
		if(Application.internetReachability == NetworkReachability.NotReachable)
		{
			MostrarMsg(GetSystemMenssages.GetMessage(5));
			return false;
		}
		else
		{
			PlayFabTeste.GetUserData();

			if(!PlayerPrefs.HasKey("Coins"))
			{
				string msg = string.Empty;

				if(!apresentouMsgErroLoadingDataPlayFab)
				{
					apresentouMsgErroLoadingDataPlayFab = true;
					msg = GetSystemMenssages.GetMessage(6);
				}
				else
					msg = GetSystemMenssages.GetMessage(6) + "\n" + GetSystemMenssages.GetMessage(7);

				MostrarMsg(msg);

				return false;
			}
		}
		return true;
	}

	void MenuExitGame()
	{
		// On Android the loading image covers the screen while the app closes.
		if(Application.platform == RuntimePlatform.Android && backgroundLoading != null)
				backgroundLoading.SetActive(true);

		Application.Quit();
	}
	
	void MenuSelectBRLanguage()
	{
		PlayerPrefs.SetString("SelectedLanguage", "BR");
		ChangeLanguage();
	}
	
	void MenuSelectUSLanguage()
	{
		PlayerPrefs.SetString("SelectedLanguage", "US");
		ChangeLanguage();
	}
	
	void MenuSelectESLanguage()
	{
		PlayerPrefs.SetString("SelectedLanguage", "ES");
		ChangeLanguage();
	}
	
	void ChangeLanguage()
	{
		// Looks the component up by type name; without it, only the flag highlight below changes.
		if(GetComponent("TranslateLanguage") as TranslateLanguage)
			(GetComponent("TranslateLanguage") as TranslateLanguage).TranslateGUI();
		
		//Retira a transparência da seleção de todos os idiomas
		buttonInfo[RetornaIndiceBotao("LanguageBR")].sprite.GetComponent<SpriteRenderer>().material.color = Color.white;
		// Buttons named LanguageBR, LanguageUS and LanguageES must exist, and the stored code must
		// be BR, US or ES. Otherwise RetornaIndiceBotao gives -1 and the array index throws.
		buttonInfo[RetornaIndiceBotao("LanguageUS")].sprite.GetComponent<SpriteRenderer>().material.color = Color.white;
		buttonInfo[RetornaIndiceBotao("LanguageES")].sprite.GetComponent<SpriteRenderer>().material.color = Color.white;
		
		//Coloca transparênte na imagem do idioma selecionado
		buttonInfo[RetornaIndiceBotao("Language" + PlayerPrefs.GetString("SelectedLanguage"))].sprite.GetComponent<SpriteRenderer>().material.color = Color.gray;
	}
	
	/// <summary>
	/// Linear search by exact name: the first match wins, and -1 is returned when there is none.
	/// </summary>
	int RetornaIndiceBotao(string nome)
	{
		for(int i = 0 ; i < buttonInfo.Length ; i++)
		{
			if(buttonInfo[i].name == nome)
				return i;
		}
		return -1;
	}

	void MostrarMsg(string msg)
	{
		// Off Android no dialog appears, so a failed load just leaves the menu as it was.
		if(Application.platform == RuntimePlatform.Android && !clicouNoBotaoHardware)
		{
			clicouNoBotaoHardware = true;
			MobileNativePopups.OpenAlertDialog(GetSystemMenssages.GetTitle(), msg, "Ok", ()=>
			{
				clicouNoBotaoHardware = false;
			});
		}
	}

	#endregion
}
