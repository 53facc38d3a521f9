/*
 * Serializable level entry: icon, scene name, unlock requirement and a runtime Locked flag hidden
 * from the inspector.
 */
using UnityEngine;

[System.Serializable]
public class LevelInfo {
	
	public Texture Icon;
	public string sceneName;
	
	public int levelToUnlock;
	
	[HideInInspector]
	public bool Locked;

}
