using UnityEngine;

[System.Serializable]
public class ButtonInfo {
	
	public string name;
	public GameObject sprite;
	public Animator animatorClick;
	public int bonusIndiceClicked;
	public GameObject textObject;
	
	/// <summary>
	/// Unity stores enum fields as numbers, so add new members at the end, or existing buttons will
	/// point at other actions.
	/// </summary>
	public enum FunctionTypeMainGame{NoneFunction, Spin, DecreaseLines, IncreaseLines, DecreaseBet,
		IncreaseBet, PayTable, MaxBet, AudioOn, AudioOff, AutoSpin};
	
	public enum FunctionTypeBonusGame{NoneFunction, BonusCaldeiraoClick, BonusDadoClick, BonusAboboraClick, BonusRoletaClick,
	BonusFeiticeiraClick, BonusToGame, BonusDobraClick, BonusDobraSair};
	
	public enum FunctionTypeMenu{NoneFunction, ExitGame, PlayGame, GetCredits, LoadingImage,
	SelectBRLanguage, SelectUSLanguage};

	public enum FunctionTypeGetCredits{NoneFunction, CollectFreeCoins, SeeAVideo};

	public enum FunctionTypePayTable{NoneFunction, NextPage, BackPage};

	public enum FunctionTypeDefault{NoneFunction, BackToMenu};

	public FunctionTypeDefault functionTypeDefault;
	public FunctionTypeMenu functionTypeMenu;
	public FunctionTypeGetCredits functionTypeGetCredits;
	public FunctionTypeMainGame functionTypeMainGame;
	public FunctionTypeBonusGame functionTypeBonusGame;
	public FunctionTypePayTable functionTypePayTable;
	
}
