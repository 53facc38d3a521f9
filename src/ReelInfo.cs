/*
 * Serializable reel state: the reel object, its ordered slots, a spinning flag and a hidden target
 * position.
 */
using UnityEngine;

[System.Serializable]
public class ReelInfo {
	public GameObject reel;
	public SlotInfo[] slotOrder;
	public bool spinning;
	
	[HideInInspector]
	public float targetPosition;
	
}
