/*
 * Rotates this object about the Z axis by velocidadeGiro degrees every 0.01 seconds until
 * pararGiro is set, then plays audioRoletaStop; setting iniciaGiro resets the spin so it starts
 * over.
 */
using UnityEngine;
using System.Collections;

public class RoletaGiroControle : MonoBehaviour {
	
	public bool iniciaGiro;
	public bool pararGiro;
	public float velocidadeGiro;
	public AudioClip audioRoletaGirando;
	public AudioClip audioRoletaStop;
	
	[HideInInspector]
	public bool girando;
	
	private float position;
	
	void Start () {
		iniciaGiro = true;
		pararGiro = false;
	}
	
	void Update () {
		if (iniciaGiro){
			iniciaGiro = false;
			girando = false;
			position = 0;
			pararGiro = false;
		}
		
		// A coroutine starts every frame, but only one runs the loop: girando is set before its
		// first wait and stays true until iniciaGiro resets it.
		StartCoroutine(Girar());
	}
	
	public IEnumerator Girar () {
		if (!girando){
			while (!pararGiro){
				girando = true;
				position += velocidadeGiro;
				// With speed 5, 358 becomes 363 and resets to 0 rather than 3.
				if (position > 360) {position = 0;}
				position %= 360;
				GetComponent<SpriteRenderer>().transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0, 0, position), 1);
				yield return new WaitForSeconds(0.01f);
			}
			
			GetComponent<AudioSource>().clip = null;
			GetComponent<AudioSource>().volume = 0.3f;
			GetComponent<AudioSource>().PlayOneShot(audioRoletaStop);
		}
	}
	
	public void PlayAudioGiroRoleta () {
		GetComponent<AudioSource>().volume = 0.1f;
		GetComponent<AudioSource>().clip = audioRoletaGirando;
		GetComponent<AudioSource>().Play();
	}
}
