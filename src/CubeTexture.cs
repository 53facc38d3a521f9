/*
 * Assigns fixed UVs to the six faces of the built-in cube once in Start, so that each face shows
 * its own cell of a texture laid out as three columns by two rows in the lower two thirds of the
 * image; Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class CubeTexture : MonoBehaviour
{
	public float speedX = 10f;
	
	public float speedY = 10f;
	
	public float speedZ = 10f;
	
	public virtual void  Start (){
		MeshFilter mf = GetComponent<MeshFilter>();
		Mesh mesh = mf == null ? null : mf.mesh;
		
		// Only the built-in cube's 24-vertex layout matches the indices used below.
		if (mesh == null || mesh.uv.Length != 24) {
			Debug.Log("Script needs to be attached to built-in cube");
		} else {
			Vector2[] uvs = mesh.uv;
			//Frente 
			uvs[0] = new Vector2(0.000f, 0.0f);
			uvs[1] = new Vector2(0.333f, 0.0f);
			uvs[2] = new Vector2(0.000f, 0.333f);
			uvs[3] = new Vector2(0.333f, 0.333f);
			
			//Direita
			uvs[8] = new Vector2(0.334f, 0.0f);
			// Cells start at 0.334 and 0.667 rather than at exact thirds, leaving a thin gap
			// between neighbouring cells.
			uvs[9] = new Vector2(0.666f, 0.0f);
			uvs[4] = new Vector2(0.334f, 0.333f);
			uvs[5] = new Vector2(0.666f, 0.333f);

			//Traz
			uvs[10] = new Vector2(0.667f, 0.0f);
			uvs[11] = new Vector2(1.0f, 0.0f);
			uvs[6] = new Vector2(0.667f, 0.333f);
			uvs[7] = new Vector2(1.0f, 0.333f);
			
			//Esquerda
			uvs[12] = new Vector2(0.000f, 0.334f);
			uvs[13] = new Vector2(0.333f, 0.334f);
			// On this face and the two that follow, the last two indices are filled in swapped
			// order compared with the first three faces.
			uvs[15] = new Vector2(0.000f, 0.666f);
			uvs[14] = new Vector2(0.333f, 0.666f);

			//Topo
			uvs[16] = new Vector2(0.334f, 0.334f);
			uvs[17] = new Vector2(0.666f, 0.334f);
			uvs[19] = new Vector2(0.334f, 0.666f);
			uvs[18] = new Vector2(0.666f, 0.666f);
			
			//Baixo
			uvs[20] = new Vector2(0.667f, 0.334f);
			uvs[21] = new Vector2(1.000f, 0.334f);
			uvs[23] = new Vector2(0.667f, 0.666f);
			uvs[22] = new Vector2(1.000f, 0.666f);
			
			// Assigning back is required because the uv getter hands out a copy.
			mesh.uv = uvs;
		}
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
	}
}
