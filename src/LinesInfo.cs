/*
 * Serializable payline drawing settings (texture, shader, width, background object) together with
 * the array of lines.
 */
using UnityEngine;

[System.Serializable]
public class LinesInfo {

	public Texture lineBlock;
	public Shader lineShader;
	public float lineWidth;
	public GameObject backgroundBased;
	
	
	public LineInfo[] lineInfo;
}
