/*
 * Serializable holder pairing a win Animator with its base animation object.
 */
using UnityEngine;

[System.Serializable]
public class AnimationWin  {
	public Animator animatorWin;
	public GameObject baseAnimationsObject;
	
}
