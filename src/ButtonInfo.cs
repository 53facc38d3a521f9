/*
 * Holds the Inspector setup of one clickable button: its name, sprite object, click animator, text
 * object, an integer argument and one action enum per scene. Scene scripts match a raycast hit
 * against the sprite's transform. They then turn the name of the relevant enum value into a method
 * name, so each value name must match the method it calls.
 */
using UnityEngine;
using System;

[System.Serializable]
	public class ButtonInfo
{
	[HideInInspector]
	public enum FunctionTypeMenu
	{
		/// <summary>
		/// Listed first, so it is the value of any field left unset, and ScenePayTable reads it as
		/// "no action".
		/// </summary>
		NoneFunction,
		ExitGame,
		PlayGame,
		GetCredits,
		LoadingImage,
		SelectBRLanguage,
		SelectUSLanguage,
		SelectESLanguage
	}

	[HideInInspector]
	public enum FunctionTypeGetCredits
	{
		NoneFunction,
		CollectFreeCoins,
		SeeAVideo,
		BuyCredits
	}
		
	[HideInInspector]
	public enum FunctionTypeMainGame
	{
		NoneFunction,
		Spin,
		DecreaseLines,
		IncreaseLines,
		DecreaseBet,
		IncreaseBet,
		PayTable,
		MaxBet,
		AudioOn,
		AudioOff,
		AutoSpin
	}
		
	[HideInInspector]
	public enum FunctionTypeBonusGame
	{
		NoneFunction,
		BonusCaldeiraoClick,
		BonusDadoClick,
		BonusAboboraClick,
		BonusRoletaClick,
		BonusFeiticeiraClick,
		BonusToGame,
		BonusDobraClick,
		BonusDobraSair
	}

	[HideInInspector]
	public enum FunctionTypePayTable
	{
		NoneFunction,
		NextPage,
		BackPage
	}
		
	[HideInInspector]
	public enum FunctionTypeDefault
	{
		NoneFunction,
		BackToMenu
	}

	public string name;
    public GameObject sprite;
	public Animator animatorClick;

	/// <summary>
	/// Passed as the argument when ScenePayTable sends a pay-table message for this button.
	/// </summary>
	public int bonusIndiceClicked;
	public GameObject textObject;

    public FunctionTypeDefault functionTypeDefault;
    public FunctionTypeMenu functionTypeMenu;
    public FunctionTypeGetCredits functionTypeGetCredits;
    public FunctionTypeMainGame functionTypeMainGame;
    public FunctionTypeBonusGame functionTypeBonusGame;
    public FunctionTypePayTable functionTypePayTable; 
}
