/*
 * Serializable record naming an audio clip, with a volume the inspector limits to 0–100.
 */
using UnityEngine;

[System.Serializable]
public class AudioInfo {
	
	public string clipName;
	
	[Range (0, 100)]
	public float audioVolume;
	public AudioClip audioClip;
	
}
