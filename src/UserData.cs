/*
 * Keeps the player's coin total saved as a PlayerPrefs string and shows it in a TextMesh. The
 * shown value fluxCoins trails the real total coins. Start loads the saved total, and AddCoins
 * changes it, saves it and passes it to PlayFabTeste. Update moves fluxCoins up toward coins each
 * frame while a coin sound plays.
 */
using System.Globalization;
using UnityEngine;


public class UserData : MonoBehaviour
{

	public TextMesh textCoin;
	[HideInInspector]
	public bool pagandoCoins;

	public  AudioInfo[] audioInfo;

	[HideInInspector]
	public double coins;

	[HideInInspector]
	public double  fluxCoins;

	private int incrementMuliplier;

	public int hoursBetweenCollection = 24;
	public double collectionAmount = 5000;


	void Start()
	{
		if (!PlayerPrefs.HasKey("Coins"))
		{
			PlayerPrefs.SetString("Coins","5000");
		}

		coins = double.Parse(PlayerPrefs.GetString("Coins"));
		fluxCoins = coins;

	}

	void Update()
	{
		// Step per frame: speed 3 at deltaTime 0.02 adds 0.04. The tiny constant keeps the step
		// above zero when the multiplier is 0.
		double temp = incrementMuliplier * Time.deltaTime / 1.5;
		temp = temp + 0.000000001;
		if(fluxCoins < coins)
		{
			pagandoCoins = true;
			fluxCoins += temp;
			// Snaps to the total once the shown integer part already matches it or the step
			// overshot, so no frames are spent on fractions that never appear.
			if ((RetiraPontoDouble(fluxCoins) == RetiraPontoDouble(coins)) && ((fluxCoins != coins)))
			{
				fluxCoins = coins;
			}
			else if ((fluxCoins > coins))
			{
				fluxCoins = coins;
			}
		}
		else
		{
			// A lower total, as after spending, is shown at once with no count-down.
			fluxCoins = coins;
		}

		if (fluxCoins == coins)
		{
			pagandoCoins = false;

			if (GetComponent<AudioSource>() != null)
			{
				GetComponent<AudioSource>().enabled = false;
			}
		}

		UpdateUserInfo();



	}


	public void AddCoins(double amount, bool increment, int speed)
	{
		coins += amount;
		 incrementMuliplier = speed;

		PlayerPrefs.SetString("Coins",coins.ToString());
			// False jumps the display straight to the new total. Otherwise Update counts up to it
			// at the given speed.
			if(increment == false)
		{

			fluxCoins = coins;

		}
		else
		{
			if(amount>0)
			{

				if (GetComponent<AudioSource>() != null)
				{
					if (!GetComponent<AudioSource>().isPlaying)
					{
						// audioVolume is in percent, so 100 maps to full volume 1.
						GetComponent<AudioSource>().volume = audioInfo[0].audioVolume/100f;
						GetComponent<AudioSource>().clip = audioInfo[0].audioClip;
						GetComponent<AudioSource>().enabled = true;
						GetComponent<AudioSource>().Play();
					}
				}
			}

		}
		PlayFabTeste.SetUserData(coins,PlayerPrefs.GetString("LastCollection"));
		UpdateUserInfo();
	}

	void UpdateUserInfo()
	{


		if (textCoin != null)
		{
			textCoin.text =  RetiraPontoDouble(fluxCoins);
		}
	}

	public static string RetiraPontoDouble(double valor)
	{
		string strRetorno = string.Empty;
		// Keeps the characters before the first '.' of the invariant text, e.g. 1234.56 gives "1234".
		for (int i = 0; i < valor.ToString(CultureInfo.InvariantCulture).Length; i++)
		{
			if(valor.ToString(CultureInfo.InvariantCulture)[i] == '.')
			{
				break;
			}

			strRetorno = strRetorno + valor.ToString(CultureInfo.InvariantCulture)[i];
		}

		return strRetorno;
	}
}
