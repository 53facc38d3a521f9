/*
 * Serializable link from a named TextMesh to the kind of value it shows, picked from FunctionType.
 */
using UnityEngine;

[System.Serializable]
public class DisplayInfo {
	
	public string name;
	public TextMesh textObject;
	
	public enum FunctionType {LineCount,BetAmount,TotalBet,TotalWin,BonusWin,BonusMultiplicador,BonusDobraAposta,BonusDobraGanho};
	public FunctionType functionType;
}
