/*
 * Turns a message number into text in the language saved under "SelectedLanguage": "US" picks
 * English, "ES" Spanish, and any other value Portuguese.
 */
using UnityEngine;

/// <summary>
/// System messages and the alerts' title in the language saved in "SelectedLanguage".
/// </summary>
public static class GetSystemMenssages
{
	/// <summary>
	/// Only numbers 5, 6 and 7 have text; every other number gives an empty string.
	/// </summary>
	public static string GetMessage(int indice)
	{
		switch(indice)
		{
			case 5:
				return Traduzir("Você não possui conexão com a Internet no momento!", "You do not currently have an Internet connection!", "¡No tienes conexión a Internet en este momento!");
			case 6:
				return Traduzir("Não foi possível carregar seus dados.", "Could not load your data.", "No se pudieron cargar tus datos.");
			case 7:
				return Traduzir("Se o problema persistir, avise-nos!", "If the problem persists, let us know!", "Si el problema persiste, ¡avísanos!");
		}
		return string.Empty;
	}

	public static string GetTitle()
	{
		return Traduzir("Aviso", "Warning", "Aviso");
	}

	/// <summary>
	/// Each call reads the pref afresh, so a language change applies to the next message.
	/// </summary>
	static string Traduzir(string br, string us, string es)
	{
		if(PlayerPrefs.GetString("SelectedLanguage") == "US")
			return us;
		else if(PlayerPrefs.GetString("SelectedLanguage") == "ES")
			return es;
		return br;
	}
}
