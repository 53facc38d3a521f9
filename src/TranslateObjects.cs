/*
 * Serializable pairing of a name with the TextMesh textTranslate.
 */
using UnityEngine;

[System.Serializable]
public class TranslateObjects {
	
	public string name;
	public TextMesh textTranslate;
}
