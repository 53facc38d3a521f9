using UnityEngine;

[System.Serializable]
public class AudioInfo
{
    public string clipName;

    /// <summary>
    /// Volume is edited on a 0 to 100 scale, not 0 to 1.
    /// </summary>
    [Range (0, 100)]
    public float audioVolume;

    public AudioClip audioClip;
}
