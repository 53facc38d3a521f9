/*
 * Re-textures the attached built-in cube mesh every frame based on the Animator's "ganho" integer
 * and drives a bonus scene around it. While "ganho" is 0, it sets the idle UVs, hides both result
 * sprites, re-arms the flip sound and swings aboboraAnimacao along an ellipse, turning it to face
 * its direction of travel. Any other value plays the first audio clip once and hides the pumpkin.
 * A value of 2 picks the winning UVs and sprite, and any other value picks the mirrored losing UVs
 * and sprite. The sprites appear only while "deck" is not -1.
 */
using UnityEngine;

[System.Serializable]
public class BonusDobraDeckTexture : MonoBehaviour
{
	public string name;
	
	public AudioInfo[] audioInfo;
	
	public GameObject aboboraAnimacao;
	public GameObject spriteGanhou;
	public GameObject spritePerdeu;
	
	/// <summary>
	/// Angle in radians along the pumpkin's elliptical path; it grows by deltaTime * speed / 2,
	/// which is 2.5 rad/s at the speed of 5 set in Start.
	/// </summary>
	float timeCounterRatationAbobora;
	int speedRatationAbobora;
	bool tocouAudioFlipDeck;
	/// <summary>
	/// True while the pumpkin is turned 180 degrees for leftward travel, so each change of
	/// direction turns it exactly once.
	/// </summary>
	bool mudou;
	/// <summary>
	/// X position from the previous frame, compared with the new X to find the direction of travel.
	/// </summary>
	float xAux;
	
	public virtual void  Start (){
		timeCounterRatationAbobora = 0;
		speedRatationAbobora = 5;
		mudou = false;
		xAux = 0;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		MeshFilter mf = GetComponent<MeshFilter>();
		Mesh mesh = mf == null ? null : mf.mesh;
		
		// A built-in cube has 24 vertices, four per face, so any other count would make the
		// indices below address the wrong vertices.
		if (mesh == null || mesh.uv.Length != 24) {
			Debug.Log("Script needs to be attached to built-in cube");
		} else {
			// The uv getter returns a copy, so edits reach the mesh only when assigned back at the
			// end.
			Vector2[] uvs = mesh.uv;
			
			if(GetComponent<Animator>().GetInteger("ganho") == 0)
			{
				uvs[10] = new Vector2(0.696f, 1);
				uvs[11] = new Vector2(1, 1);
				
				uvs[6] = new Vector2(0.700f, 0);
				uvs[7] = new Vector2(1.0f, 0);
				
				//Executa cavera de abobora
				if (aboboraAnimacao != null){
					aboboraAnimacao.active = true;
					timeCounterRatationAbobora += Time.deltaTime / 2 * speedRatationAbobora;
					
					// Ellipse centred at (-257, 3.5) with half-width 9 and half-height 2: angle 0
					// gives X = -248, and angle π gives X = -266.
					float X = (Mathf.Cos (timeCounterRatationAbobora) * 9) - 257;
					float Y = (Mathf.Sin (timeCounterRatationAbobora) * 2) + 3.5f;
					
					
					// On the first frame xAux is 0 and X is about -248, so the pumpkin starts out
					// flipped.
					if(X < xAux)
					{
						xAux = X;
						if(!mudou)
						{
							mudou = true;
							aboboraAnimacao.transform.Rotate(new Vector3(0, 180, 0));	
						}
					}
					else
					{
						xAux = X;
						if(mudou)
						{
							mudou = false;
							aboboraAnimacao.transform.Rotate(new Vector3(0, 180, 0));	
						}
					}
					
					aboboraAnimacao.transform.position = new Vector3 (X, Y);
				}
				
				if(spriteGanhou != null) spriteGanhou.active=false;
				if(spritePerdeu != null) spritePerdeu.active=false;
				tocouAudioFlipDeck = false;
				
			}else{
				
				// tocouAudioFlipDeck limits the clip to one play per stretch of non-zero "ganho",
				// and it is re-armed when "ganho" returns to 0.
				if(GetComponent<AudioSource>() != null && audioInfo.Length > 0 && audioInfo[0].audioClip != null && !tocouAudioFlipDeck )
				{
					tocouAudioFlipDeck=true;
					GetComponent<AudioSource>().volume = audioInfo[0].audioVolume/100;
					GetComponent<AudioSource>().PlayOneShot(audioInfo[0].audioClip);
				}
				
				if (aboboraAnimacao != null) aboboraAnimacao.active = false;
				
				if(GetComponent<Animator>().GetInteger("ganho") == 2)
				{
					uvs[0] = new Vector2(0, 1);
					uvs[1] = new Vector2(0.3f, 1);
					uvs[2] = new Vector2(0, 0);
					uvs[3] = new Vector2(0.3f, 0);
					
					if(GetComponent<Animator>().GetInteger("deck") != -1)
						if(spriteGanhou != null) spriteGanhou.active=true;
				}
				else
				{
					uvs[0] = new Vector2(0.65f, 1);
					uvs[1] = new Vector2(0.35f, 1);
					uvs[2] = new Vector2(0.65f, 0);
					uvs[3] = new Vector2(0.35f, 0);
					
					if(GetComponent<Animator>().GetInteger("deck") != -1)
						if(spritePerdeu != null) spritePerdeu.active=true;
				}
						
				
			}
			
			mesh.uv = uvs;
		}
	}
}
