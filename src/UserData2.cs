/*
 * Keeps the player's coins, three accumulated values, level and experience in PlayerPrefs and
 * shows them on optional TextMesh labels. Awake seeds any missing keys and loads them. AddCoins,
 * AddVlrAcumulado, PagarVlrAcumulado and AddExperience change the values, and Update then counts
 * the shown balance fluxCoins toward coins and drains any accumulated value being paid. Awake,
 * Update and the Add methods end by calling UpdateUserInfo to refresh the labels.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

[ExecuteInEditMode]
public partial class UserData2 : MonoBehaviour {

[HideInInspector]
public double coins;
/// <summary>
/// Balance as displayed; Update moves it toward coins so that gains count up instead of jumping.
/// </summary>
[HideInInspector]
public double fluxCoins;
public TextMesh textCoin;
public TextMesh textVlrAcumulado1;
public TextMesh textVlrAcumulado2;
public TextMesh textVlrAcumulado3;
public TextMesh textDateTimeOnline;
[HideInInspector]
public bool pagandoCoins;


[HideInInspector]
public double vlrAcumulado1;
/// <summary>
/// While true, Update lowers vlrAcumulado1 toward 0 by 1% of the value it had when
/// PagarVlrAcumulado started; the fields for values 2 and 3 work the same way.
/// </summary>
private bool pagarVlrAcumulado1;
private double speedPagarVlrAcumulado1;

[HideInInspector]
public double vlrAcumulado2;
private bool pagarVlrAcumulado2;
private double speedPagarVlrAcumulado2;

[HideInInspector]
public double vlrAcumulado3;
private bool pagarVlrAcumulado3;
private double speedPagarVlrAcumulado3;


//Levels and Experience
[HideInInspector]
public int level;
[HideInInspector]
public double experience;
[HideInInspector]
public float lastLevelExperience;
[HideInInspector]
public float experienceToLevel;

public float collectionAmount;

public int hoursBetweenCollection;

[HideInInspector]
public int incrementMuliplier;

[HideInInspector]
public string dateOnline;

public void Awake(){
 
	// A missing Coins key is treated as a first run, so the balance, level and experience
	// thresholds are seeded together.
	if (!PlayerPrefs.HasKey("Coins")) {
		PlayerPrefs.SetString("Coins", "5000"); 
		PlayerPrefs.SetInt("Level", 1);
		PlayerPrefs.SetFloat("Experience", 0);
		PlayerPrefs.SetFloat("LastLevelExperience",0);
		PlayerPrefs.SetFloat("ExperienceToLevel",1000);
	}

	if (!PlayerPrefs.HasKey("AudioOnOff")) {
		PlayerPrefs.SetInt("AudioOnOff", 1);
	}
	
	if (!PlayerPrefs.HasKey("LinhasEscolhidas")){
		PlayerPrefs.SetInt("LinhasEscolhidas", 1);
	}
	
	if (!PlayerPrefs.HasKey("ValorAposta")){
		PlayerPrefs.SetInt("ValorAposta", 0);
	}
	
	
	if (!PlayerPrefs.HasKey("VlrAcumulado1")){
	    PlayerPrefs.SetFloat("VlrAcumulado1", 500);
	}
	vlrAcumulado1 = PlayerPrefs.GetFloat("VlrAcumulado1");
	// Only this value gets a floor on load: a payout drains it to 0, so the next start shows 500,
	// while a stored 120 would become 620.
	if (vlrAcumulado1 < 500) {vlrAcumulado1 += 500;}
	
	if (!PlayerPrefs.HasKey("VlrAcumulado2")){
	    PlayerPrefs.SetFloat("VlrAcumulado2", 700);
	}
	vlrAcumulado2 = PlayerPrefs.GetFloat("VlrAcumulado2");
	
	if (!PlayerPrefs.HasKey("VlrAcumulado3")){
	    PlayerPrefs.SetFloat("VlrAcumulado3", 1200);
	}
	vlrAcumulado3 = PlayerPrefs.GetFloat("VlrAcumulado3");
	

	
	coins = double.Parse(PlayerPrefs.GetString("Coins"));
	level = PlayerPrefs.GetInt("Level");
	experience = PlayerPrefs.GetFloat("Experience");
	lastLevelExperience = PlayerPrefs.GetFloat("LastLevelExperience");
	experienceToLevel = PlayerPrefs.GetFloat("ExperienceToLevel");
	
	fluxCoins = coins;
	
	pagandoCoins = false;
	pagarVlrAcumulado1 = false;
	pagarVlrAcumulado2 = false;
	pagarVlrAcumulado3 = false;

	if (!PlayerPrefs.HasKey("LastCollection")){
	    PlayerPrefs.SetString("LastCollection", "0");
	}

	long lastCollection = long.Parse(PlayerPrefs.GetString("LastCollection"));

	if(lastCollection == 0){
 	
		lastCollection = new DateTime().ToBinary();

 	    PlayerPrefs.SetString("LastCollection", lastCollection.ToString());
	}
	

	UpdateUserInfo();

}

public void Update () {

    // Count-up step per frame; for example, speed 300 at 60 fps gives 300 × 0.0167 / 1.5 ≈ 3.33
    // coins. The tiny constant keeps the step above zero when the multiplier is 0.
    double vlrDeltaTime = incrementMuliplier * Time.deltaTime * 1/1.5f;
    vlrDeltaTime = vlrDeltaTime + 0.000000001;
	if (fluxCoins < coins){
		pagandoCoins = true;
		fluxCoins = fluxCoins + vlrDeltaTime;
		
		// Snap to coins when the step overshoots or the formatted texts already match; for
		// example, 999.7 + 3.33 = 1003.03 exceeds 1000, so fluxCoins becomes 1000.
		if (UserData.RetiraPontoDouble(fluxCoins) == UserData.RetiraPontoDouble(coins) && fluxCoins != coins ||
			fluxCoins > coins) {
			fluxCoins = coins;
		}
	}else{
		// Also reached when fluxCoins is above coins, as after a loss, so a decrease shows at
		// once.
		pagandoCoins = false;
		fluxCoins = coins;
	}
	
	if (pagarVlrAcumulado1){
		vlrAcumulado1 = Mathf.MoveTowards((float)vlrAcumulado1, 0, (float)(speedPagarVlrAcumulado1/100));
		PlayerPrefs.SetFloat("VlrAcumulado1", (float)vlrAcumulado1);
		
		// MoveTowards returns exactly the target on its last step, so this equality ends the
		// payout after about 100 frames.
		if (vlrAcumulado1 == 0) {pagarVlrAcumulado1 = false;}else{pagarVlrAcumulado1 = true;}
	}
	
	if (pagarVlrAcumulado2){
		vlrAcumulado2 = Mathf.MoveTowards((float)vlrAcumulado2, 0, (float)(speedPagarVlrAcumulado2/100));
		PlayerPrefs.SetFloat("VlrAcumulado2", (float)vlrAcumulado2);
		
		if (vlrAcumulado2 == 0) {pagarVlrAcumulado2 = false;}else{pagarVlrAcumulado2 = true;}
	}
	
	if (pagarVlrAcumulado3){
		vlrAcumulado3 = Mathf.MoveTowards((float)vlrAcumulado3, 0, (float)(speedPagarVlrAcumulado3/100));
		PlayerPrefs.SetFloat("VlrAcumulado3", (float)vlrAcumulado3);
		
		if (vlrAcumulado3 == 0) {pagarVlrAcumulado3 = false;}else{pagarVlrAcumulado3 = true;}
	}

	UpdateUserInfo();
	

}	
	
/// <summary>
/// The speed argument always becomes the count-up rate. With increment false the display jumps to
/// the new balance; otherwise Update counts it up, and a positive amount starts the AudioSource if
/// it is idle.
/// </summary>
public void AddCoins (double amount, bool increment, int speed) {
	coins = coins + amount;
	incrementMuliplier = speed;
	PlayerPrefs.SetString("Coins", coins.ToString());
	
	if (!increment){
		fluxCoins = coins;
	}else{
		if (amount>0 && !this.GetComponent<AudioSource>().isPlaying){
			this.GetComponent<AudioSource>().enabled = true;
			this.GetComponent<AudioSource>().Play();
		}
	}
	
	UpdateUserInfo();
}

/// <summary>
/// A value below its base (500, 700 or 1200) is first raised by that base, then 0.00001 of
/// valorReferencia is added; for example, 0 with 100000 gives 501. Any other number only refreshes
/// the labels.
/// </summary>
public void AddVlrAcumulado(int numAcumulado, float valorReferencia){
	
	switch(numAcumulado){
		case 1:
			if (vlrAcumulado1 < 500) {vlrAcumulado1 = vlrAcumulado1 + 500;}
			vlrAcumulado1 = vlrAcumulado1 + (valorReferencia * 0.00001);
			PlayerPrefs.SetFloat("VlrAcumulado1", (float)vlrAcumulado1);
			break;
		case 2:
			if (vlrAcumulado2 < 700) {vlrAcumulado2 = vlrAcumulado2 + 700;}
			vlrAcumulado2 = vlrAcumulado2 + (valorReferencia * 0.00001);
			PlayerPrefs.SetFloat("VlrAcumulado2", (float)vlrAcumulado2);
			break;
		case 3:
			if (vlrAcumulado3 < 1200) {vlrAcumulado3 = vlrAcumulado3 + 1200;}
			vlrAcumulado3 = vlrAcumulado3 + (valorReferencia * 0.00001);
			PlayerPrefs.SetFloat("VlrAcumulado3", (float)vlrAcumulado3);
			break;		
	}
	
		UpdateUserInfo();
}

/// <summary>
/// Only flags the payout and leaves coins unchanged. Storing the current value as the speed lets
/// Update remove 1% of it per frame.
/// </summary>
public void PagarVlrAcumulado(int numAcumulado){
	
	switch(numAcumulado){
		case 1:
			pagarVlrAcumulado1 = true;
			speedPagarVlrAcumulado1 = vlrAcumulado1;
			break;
		case 2:
			pagarVlrAcumulado2 = true;
			speedPagarVlrAcumulado2 = vlrAcumulado2;
			break;
		case 3:
			pagarVlrAcumulado3 = true;
			speedPagarVlrAcumulado3 = vlrAcumulado3;	
			break;
	}
	
}



public void AddExperience(float amount){
	experience += amount;
	PlayerPrefs.SetFloat("Experience", (float)experience);
	
	// At most one level is gained per call: the threshold becomes lastLevelExperience and then
	// doubles. For example, 900 + 300 against 1000 gives a next threshold of 2000, and a gain of
	// 5000 still adds only one level.
	if (experience >= experienceToLevel){
		level += 1;
		lastLevelExperience = experienceToLevel;
		experienceToLevel *= 2;
		PlayerPrefs.SetInt("Level", level);
		PlayerPrefs.SetFloat("LastLevelExperience", lastLevelExperience);
		PlayerPrefs.SetFloat("ExperienceToLevel", experienceToLevel);
	}
	
	UpdateUserInfo();

}	

public void UpdateUserInfo () {

	dateOnline = DateTime.Now.ToString();
	if (textDateTimeOnline != null){
		textDateTimeOnline.text = dateOnline;}

	if (textCoin != null){
		// Shows fluxCoins rather than coins, so the label follows the animated count.
		textCoin.text = UserData.RetiraPontoDouble(fluxCoins);}
		
	if (textVlrAcumulado1 != null){
		textVlrAcumulado1.text = vlrAcumulado1.ToString("n2");}
	if (textVlrAcumulado2 != null){
		textVlrAcumulado2.text = vlrAcumulado2.ToString("n2");}
	if (textVlrAcumulado3 != null){
		textVlrAcumulado3.text = vlrAcumulado3.ToString("n2");}
	
}

/// <summary>
/// Disabling the component stops Update, which pauses the count-up and any payouts.
/// </summary>
public void TurnOff () {
	this.enabled = false;
}

public void MostrarMsg(string msg){
	// Only on Android, and only if this object has a Text, is msg shown.
	if (Application.platform == RuntimePlatform.Android){	
		if (GetComponent<Text>() != null) {
			GetComponent<Text>().text = msg;
		}
	}
}
}
