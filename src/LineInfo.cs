/*
 * Serializable description of one payline: its reel positions, box position, colours, parent
 * object and payout direction, plus fields hidden from the inspector that hold the win value,
 * winner flag, anchor positions, line numbers and winning icon IDs at runtime.
 */
using UnityEngine;

[System.Serializable]
public class LineInfo {
	
	public string Name;
	public LineNumbersInfo LineNumbers;
	public Vector3 lineBoxPosition;
	
	public GameObject lineParent;
	
	[HideInInspector]
	public double winningValue;
	
	[HideInInspector]
	public bool winner;
	
	public Color thisColor;
	public Color fixedColor;
	
	public enum PayoutOrder {fromLeft, fromRight};
	public PayoutOrder payoutOrder;
	
	[HideInInspector]
	public Vector3[] anchorPositions;
	
	[HideInInspector]
	public int[] lineNumbers;
	
	[HideInInspector]
	public int winningIconID;
	
	[HideInInspector]
	public int[] winningIconIDs;

}
