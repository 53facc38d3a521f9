/*
 * Serializable reel symbol: normal and blurred sprites, a percentage frequency, an abbreviation
 * and its payment rules.
 */
using UnityEngine;

[System.Serializable]
public class IconInfo {
	
	
	public string Name;
	public Sprite sprite;
	public Sprite spriteDesfocado;
	public int percFrequency;
	public string abbreviation;
	public IconPayment[] iconPayment;
}
