/*
 * Sets the visible wording of scene objects from the language code stored under the
 * "SelectedLanguage" PlayerPrefs key. Each TranslateObject pairs a lookup name with an optional
 * TextMesh and an optional SpriteRenderer. TranslateGUI first rewrites texts from strings in code,
 * then swaps sprites from each entry's own array, using slot 0, 1 or 2 for BR, US or ES. The
 * component translates once on its first Update, and the menu calls TranslateGUI again after
 * saving a new code, so the code must be stored before that call.
 */
using UnityEngine;

/// <summary>
/// Serializable so arrays of these entries can be filled in the Unity Inspector.
/// </summary>
[System.Serializable]
public class TranslateObject
{
	/// <summary>
	/// Lookup key compared with exact, case-sensitive equality in both passes; a name missing from
	/// a branch leaves that object untouched.
	/// </summary>
	public string ObjectName;
	
	/// <summary>
	/// Optional: entries with a null TextMesh are skipped by the text pass, so a sprite-only entry
	/// needs none.
	/// </summary>
	public TextMesh textToTranslate;
	/// <summary>
	/// Optional and read only by the sprite pass, which skips entries where it is null.
	/// </summary>
	public SpriteRenderer spriteToTranslate;
	/// <summary>
	/// Indexed by language: 0 for BR, 1 for US, 2 for ES. A listed sprite entry needs enough
	/// elements for the highest slot it can be asked for, such as three for ES, or the index
	/// throws.
	/// </summary>
	public Sprite [] spritesTranslated;
}

/// <summary>
/// SceneMenu finds this component by type name on its own GameObject, so it must sit on that same
/// object to be refreshed after a language change.
/// </summary>
public class TranslateLanguage : MonoBehaviour 
{
	/// <summary>
	/// Walked in order by each pass; an entry with both a TextMesh and a SpriteRenderer is changed
	/// by both.
	/// </summary>
	public TranslateObject[] objectsToTranslate;
	
	/// <summary>
	/// False until the first Update has run TranslateGUI. It is never reset, so later language
	/// changes depend on explicit TranslateGUI calls.
	/// </summary>
	private bool translated;

	/// <summary>
	/// Start only clears the flag. The translation waits for Update, which runs after every Start
	/// in the scene, so PlayerPrefs defaults written in another script's Start, such as the menu's
	/// "BR", are already stored.
	/// </summary>
	void Start () 
	{
		translated = false;
	}
	
	void Update () 
	{
		// One-shot guard: the translation runs on the first frame only instead of repeating the
		// string comparisons every frame.
		if(!translated)
		{
			// Set before the call, so if TranslateGUI throws, for example on a short sprite array,
			// it is not retried every frame.
			translated = true;
			TranslateGUI();
		}
	}

	/// <summary>
	/// Public entry point for a language change; it re-reads PlayerPrefs on each call. For a
	/// missing key GetString returns an empty string, so, like any unknown code, no branch matches
	/// and nothing changes.
	/// </summary>
	public void TranslateGUI()
	{
		// The two passes are independent: texts come from strings written in code, sprites from
		// each entry's array.
		TranslateTexts();
		TranslateSprites();
	}
	
	/// <summary>
	/// One branch per language code, each walking every entry and mapping a known ObjectName to a
	/// fixed string. The three branches list the same keys, so a new key must be added to all
	/// three, or it keeps its old text in the languages where it is missing.
	/// </summary>
	void TranslateTexts()
	{
		//Verifica o idioma selecionado no jogo
		if(PlayerPrefs.GetString("SelectedLanguage") == "BR")
		{	
			// BR branch: Portuguese strings. BR is also the code the menu stores on first run, so
			// it is what a new player sees.
			foreach (TranslateObject currentObjectToTranslate in objectsToTranslate)
			{
				// Sprite-only entries are skipped here, so the assignment never touches a null
				// TextMesh.
				if(currentObjectToTranslate.textToTranslate != null)
				{
					// For example, ObjectName "TextMaxBet" becomes "Aposta\nMáx", and the "\n"
					// splits the label onto two TextMesh lines. Coin amounts such as "50.000" use
					// a dot as the thousands separator in every language.
					if(currentObjectToTranslate.ObjectName == "PlayGame")
						currentObjectToTranslate.textToTranslate.text = "Iniciar Jogo";
					else if(currentObjectToTranslate.ObjectName == "GetCredits")
						currentObjectToTranslate.textToTranslate.text = "Créditos";
					else if(currentObjectToTranslate.ObjectName == "ExitGame")
						currentObjectToTranslate.textToTranslate.text = "Sair";
					else if(currentObjectToTranslate.ObjectName == "LoadingText")
						currentObjectToTranslate.textToTranslate.text = "Carregando";
					else if(currentObjectToTranslate.ObjectName == "GetFreeCredits")
						currentObjectToTranslate.textToTranslate.text = "Crédito Diário";
					else if(currentObjectToTranslate.ObjectName == "SeeAVideo")
						currentObjectToTranslate.textToTranslate.text = "Veja um Vídeo";
					else if(currentObjectToTranslate.ObjectName == "50.000coins")
						currentObjectToTranslate.textToTranslate.text = "50.000 de crédito";
					else if(currentObjectToTranslate.ObjectName == "100.000coins")
						currentObjectToTranslate.textToTranslate.text = "100.000 de crédito";
					else if(currentObjectToTranslate.ObjectName == "150.000coins")
						currentObjectToTranslate.textToTranslate.text = "150.000 de crédito";
					else if(currentObjectToTranslate.ObjectName == "500.000coins")
						currentObjectToTranslate.textToTranslate.text = "500.000 de crédito";
					else if(currentObjectToTranslate.ObjectName == "TextMaxBet")
						currentObjectToTranslate.textToTranslate.text = "Aposta\nMáx";
					else if(currentObjectToTranslate.ObjectName == "TextBet")
						currentObjectToTranslate.textToTranslate.text = "Aposta";
					else if(currentObjectToTranslate.ObjectName == "TextLines")
						currentObjectToTranslate.textToTranslate.text = "Linhas";
					else if(currentObjectToTranslate.ObjectName == "TextAwardsTable")
						currentObjectToTranslate.textToTranslate.text = "Tabela de Prêmios";
					else if(currentObjectToTranslate.ObjectName == "TextDobleExit")
						currentObjectToTranslate.textToTranslate.text = "Sair";
					else if(currentObjectToTranslate.ObjectName == "MenuButton")
						currentObjectToTranslate.textToTranslate.text = "Menu";
					else if(currentObjectToTranslate.ObjectName == "TextCoin")
						currentObjectToTranslate.textToTranslate.text = "Crédito";

				}				
			}
		}
		else if(PlayerPrefs.GetString("SelectedLanguage") == "US")
		{	
			// US branch: English strings, with the same keys in the same order as the BR branch.
			foreach (TranslateObject currentObjectToTranslate in objectsToTranslate)
			{
				// Same null guard as the BR branch, because the entries list is shared by all
				// three languages.
				if(currentObjectToTranslate.textToTranslate != null)
				{
					// Here both "GetCredits" and "TextCoin" read "Coins", while the other two
					// branches use "Créditos" and "Crédito".
					if(currentObjectToTranslate.ObjectName == "PlayGame")
						currentObjectToTranslate.textToTranslate.text = "Play Game";
					else if(currentObjectToTranslate.ObjectName == "GetCredits")
						currentObjectToTranslate.textToTranslate.text = "Coins";
					else if(currentObjectToTranslate.ObjectName == "ExitGame")
						currentObjectToTranslate.textToTranslate.text = "Exit";
					else if(currentObjectToTranslate.ObjectName == "LoadingText")
						currentObjectToTranslate.textToTranslate.text = "Loading";
					else if(currentObjectToTranslate.ObjectName == "GetFreeCredits")
						currentObjectToTranslate.textToTranslate.text = "Daily Coins";
					else if(currentObjectToTranslate.ObjectName == "SeeAVideo")
						currentObjectToTranslate.textToTranslate.text = "Watch a Video";
					else if(currentObjectToTranslate.ObjectName == "50.000coins")
						currentObjectToTranslate.textToTranslate.text = "50.000 coins";
					else if(currentObjectToTranslate.ObjectName == "100.000coins")
						currentObjectToTranslate.textToTranslate.text = "100.000 coins";
					else if(currentObjectToTranslate.ObjectName == "150.000coins")
						currentObjectToTranslate.textToTranslate.text = "150.000 coins";
					else if(currentObjectToTranslate.ObjectName == "500.000coins")
						currentObjectToTranslate.textToTranslate.text = "500.000 coins";
					else if(currentObjectToTranslate.ObjectName == "TextMaxBet")
						currentObjectToTranslate.textToTranslate.text = "Max\nBet";
					else if(currentObjectToTranslate.ObjectName == "TextBet")
						currentObjectToTranslate.textToTranslate.text = "Bet";
					else if(currentObjectToTranslate.ObjectName == "TextLines")
						currentObjectToTranslate.textToTranslate.text = "Lines";
					else if(currentObjectToTranslate.ObjectName == "TextAwardsTable")
						currentObjectToTranslate.textToTranslate.text = "Awards Table";
					else if(currentObjectToTranslate.ObjectName == "TextDobleExit")
						currentObjectToTranslate.textToTranslate.text = "Exit";
					else if(currentObjectToTranslate.ObjectName == "MenuButton")
						currentObjectToTranslate.textToTranslate.text = "Menu";
					else if(currentObjectToTranslate.ObjectName == "TextCoin")
						currentObjectToTranslate.textToTranslate.text = "Coins";

				}				
			}
		}
		else if(PlayerPrefs.GetString("SelectedLanguage") == "ES")
		{	
			// ES branch: Spanish strings. Several match the BR text word for word but are written
			// out again, so edits to one branch do not carry over.
			foreach (TranslateObject currentObjectToTranslate in objectsToTranslate)
			{
				// Text-less entries are skipped exactly as in the other branches.
				if(currentObjectToTranslate.textToTranslate != null)
				{
					// Note "TextDobleExit" maps to "Dejar" here while "ExitGame" maps to "Salir",
					// so the two exit labels differ in this language only.
					if(currentObjectToTranslate.ObjectName == "PlayGame")
						currentObjectToTranslate.textToTranslate.text = "Iniciar Juego";
					else if(currentObjectToTranslate.ObjectName == "GetCredits")
						currentObjectToTranslate.textToTranslate.text = "Créditos";
					else if(currentObjectToTranslate.ObjectName == "ExitGame")
						currentObjectToTranslate.textToTranslate.text = "Salir";
					else if(currentObjectToTranslate.ObjectName == "LoadingText")
						currentObjectToTranslate.textToTranslate.text = "Cargando";
					else if(currentObjectToTranslate.ObjectName == "GetFreeCredits")
						currentObjectToTranslate.textToTranslate.text = "Crédito Diario";
					else if(currentObjectToTranslate.ObjectName == "SeeAVideo")
						currentObjectToTranslate.textToTranslate.text = "Ver un Vídeo";
					else if(currentObjectToTranslate.ObjectName == "50.000coins")
						currentObjectToTranslate.textToTranslate.text = "50.000 de crédito";
					else if(currentObjectToTranslate.ObjectName == "100.000coins")
						currentObjectToTranslate.textToTranslate.text = "100.000 de crédito";
					else if(currentObjectToTranslate.ObjectName == "150.000coins")
						currentObjectToTranslate.textToTranslate.text = "150.000 de crédito";
					else if(currentObjectToTranslate.ObjectName == "500.000coins")
						currentObjectToTranslate.textToTranslate.text = "500.000 de crédito";
					else if(currentObjectToTranslate.ObjectName == "TextMaxBet")
						currentObjectToTranslate.textToTranslate.text = "Apuesta\nMáx";
					else if(currentObjectToTranslate.ObjectName == "TextBet")
						currentObjectToTranslate.textToTranslate.text = "Apuesta";
					else if(currentObjectToTranslate.ObjectName == "TextLines")
						currentObjectToTranslate.textToTranslate.text = "Líneas";
					else if(currentObjectToTranslate.ObjectName == "TextAwardsTable")
						currentObjectToTranslate.textToTranslate.text = "Tabla de Premios";
					else if(currentObjectToTranslate.ObjectName == "TextDobleExit")
						currentObjectToTranslate.textToTranslate.text = "Dejar";
					else if(currentObjectToTranslate.ObjectName == "MenuButton")
						currentObjectToTranslate.textToTranslate.text = "Menú";
					else if(currentObjectToTranslate.ObjectName == "TextCoin")
						currentObjectToTranslate.textToTranslate.text = "Crédito";

				}				
			}
		}
	}
	
	/// <summary>
	/// Same per-language structure, but every listed name picks the same slot of its own
	/// spritesTranslated array. The name chain therefore only decides which entries are eligible,
	/// and unlisted names keep their current sprite.
	/// </summary>
	void TranslateSprites()
	{
		//Verifica o idioma selecionado no jogo
		if(PlayerPrefs.GetString("SelectedLanguage") == "BR")
		{	
			// BR uses slot 0 of each eligible entry's array.
			foreach (TranslateObject currentObjectToTranslate in objectsToTranslate)
			{
				// Text-only entries have no SpriteRenderer and are skipped, so their
				// spritesTranslated may be left empty.
				if(currentObjectToTranslate.spriteToTranslate != null)
				{
					// Names must match exactly as listed, including spellings such as
					// "SpritBonus". "TextCoin" also appears here, so an entry of that name with
					// both components gets both its text and its sprite changed.
					if(currentObjectToTranslate.ObjectName == "SpriteWins")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[0];
					else if(currentObjectToTranslate.ObjectName == "SpriteBet")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[0];
					else if(currentObjectToTranslate.ObjectName == "SpritMultiplier")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[0];
					else if(currentObjectToTranslate.ObjectName == "SpritBonus")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[0];
					else if(currentObjectToTranslate.ObjectName == "SpritMultiplyYourBonusCaldeirao")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[0];
					else if(currentObjectToTranslate.ObjectName == "SpritChooseGoodPotions")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[0];
					else if(currentObjectToTranslate.ObjectName == "SpritMultiplyYourBonusAbobora")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[0];
					else if(currentObjectToTranslate.ObjectName == "SpritMultiplyYourBonusRoleta")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[0];
					else if(currentObjectToTranslate.ObjectName == "SpritFindTheEnchantress")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[0];
					else if(currentObjectToTranslate.ObjectName == "SpritDobleBet")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[0];
					else if(currentObjectToTranslate.ObjectName == "SpritDobleWin")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[0];
					else if(currentObjectToTranslate.ObjectName == "SpritDobleWinMsg")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[0];
					else if(currentObjectToTranslate.ObjectName == "SpritDobleLoseMsg")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[0];
					else if(currentObjectToTranslate.ObjectName == "TextCoin")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[0];
				}				
			}
		}
		else if(PlayerPrefs.GetString("SelectedLanguage") == "US")
		{	
			// US uses slot 1, so eligible entries need at least two sprites.
			foreach (TranslateObject currentObjectToTranslate in objectsToTranslate)
			{
				// Null renderers are skipped here too; such entries need no sprite array at all.
				if(currentObjectToTranslate.spriteToTranslate != null)
				{
					// Example: an entry named "SpriteBet" with the array [brSprite, usSprite,
					// esSprite] gets usSprite here.
					if(currentObjectToTranslate.ObjectName == "SpriteWins")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[1];
					else if(currentObjectToTranslate.ObjectName == "SpriteBet")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[1];
					else if(currentObjectToTranslate.ObjectName == "SpritMultiplier")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[1];
					else if(currentObjectToTranslate.ObjectName == "SpritBonus")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[1];
					else if(currentObjectToTranslate.ObjectName == "SpritMultiplyYourBonusCaldeirao")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[1];
					else if(currentObjectToTranslate.ObjectName == "SpritChooseGoodPotions")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[1];
					else if(currentObjectToTranslate.ObjectName == "SpritMultiplyYourBonusAbobora")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[1];
					else if(currentObjectToTranslate.ObjectName == "SpritMultiplyYourBonusRoleta")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[1];
					else if(currentObjectToTranslate.ObjectName == "SpritFindTheEnchantress")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[1];
					else if(currentObjectToTranslate.ObjectName == "SpritDobleBet")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[1];
					else if(currentObjectToTranslate.ObjectName == "SpritDobleWin")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[1];
					else if(currentObjectToTranslate.ObjectName == "SpritDobleWinMsg")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[1];
					else if(currentObjectToTranslate.ObjectName == "SpritDobleLoseMsg")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[1];
					else if(currentObjectToTranslate.ObjectName == "TextCoin")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[1];
				}				
			}
		}
		else if(PlayerPrefs.GetString("SelectedLanguage") == "ES")
		{
			// ES uses slot 2, so eligible entries need three sprites, or this branch throws
			// IndexOutOfRangeException.
			foreach (TranslateObject currentObjectToTranslate in objectsToTranslate)
			{
				// Only entries with a SpriteRenderer reach the name checks below.
				if(currentObjectToTranslate.spriteToTranslate != null)
				{
					// If slot 2 holds null, the renderer is set to no sprite rather than keeping
					// the one it had.
					if(currentObjectToTranslate.ObjectName == "SpriteWins")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[2];
					else if(currentObjectToTranslate.ObjectName == "SpriteBet")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[2];
					else if(currentObjectToTranslate.ObjectName == "SpritMultiplier")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[2];
					else if(currentObjectToTranslate.ObjectName == "SpritBonus")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[2];
					else if(currentObjectToTranslate.ObjectName == "SpritMultiplyYourBonusCaldeirao")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[2];
					else if(currentObjectToTranslate.ObjectName == "SpritChooseGoodPotions")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[2];
					else if(currentObjectToTranslate.ObjectName == "SpritMultiplyYourBonusAbobora")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[2];
					else if(currentObjectToTranslate.ObjectName == "SpritMultiplyYourBonusRoleta")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[2];
					else if(currentObjectToTranslate.ObjectName == "SpritFindTheEnchantress")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[2];
					else if(currentObjectToTranslate.ObjectName == "SpritDobleBet")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[2];
					else if(currentObjectToTranslate.ObjectName == "SpritDobleWin")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[2];
					else if(currentObjectToTranslate.ObjectName == "SpritDobleWinMsg")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[2];
					else if(currentObjectToTranslate.ObjectName == "SpritDobleLoseMsg")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[2];
					else if(currentObjectToTranslate.ObjectName == "TextCoin")
						currentObjectToTranslate.spriteToTranslate.sprite = currentObjectToTranslate.spritesTranslated[2];
				}				
			}
		}
	}
}
