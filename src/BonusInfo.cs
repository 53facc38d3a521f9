/*
 * Serializable wrapper holding the array of bonus configurations, one BonusArray each.
 */
using UnityEngine;

[System.Serializable]
public class BonusInfo {
	public BonusArray[] bonus;
}
