/*
 * Serializable payline layout that picks a Top, Middle or Bottom slot on each of five reels, with
 * orientation, a reel position limited to 0–4 in the inspector, and animation positions.
 */
using UnityEngine;

[System.Serializable]
public class LineNumbersInfo {

	public enum typeLine {horizontal, vertical};
	public typeLine typeOfLine;
	
	public enum slot{Top, Middle, Bottom};
	
	public slot firstReel;
	public slot secondReel;
	public slot thirdReel;
	public slot forthReel;
	public slot fifthReel;
	
	[Range(0.0f, 4.0f)]
	public int reelPosition;
	
	public int[] posAnimation;
	
}
