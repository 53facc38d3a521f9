/*
 * Serializable slot on a reel: position ID, sprite object, size, and animation and collision
 * flags.
 */
using UnityEngine;


[System.Serializable]
public class SlotInfo {
	
	public int ID; //position inside reel.
	public GameObject sprite;
	public Vector2 size;
	public bool canAnimate;
	public bool animating;
	public bool collided;
}
