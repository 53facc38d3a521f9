/*
 * Serializable settings for one bonus: its camera, amountMultiply, audio indices, animation object
 * and the prize items it offers.
 */
using UnityEngine;

[System.Serializable]
public class BonusArray {
	public string bonusName;
	public Camera bonusCamera;
	public double amountMultiply;
	public bool enterInBonus;
	public GameObject objectBaseAnimacao;
	public int indiceAudioStartBonus;
	public int indiceAudioAmbienteBonus;
	public BonusItens[] item;
}
