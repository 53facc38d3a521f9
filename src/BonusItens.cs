/*
 * Serializable bonus prize item: name, win amount, win animation and sprites to stop on.
 */
using UnityEngine;

[System.Serializable]
public class BonusItens {
	public string itemName;
	public double itemWinAmounts;
	public GameObject objectAnimacaoGanho;
	public Animator animacaoGanho;
	public Sprite[] spritesToStop;
}
