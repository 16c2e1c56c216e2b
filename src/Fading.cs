/*
 * Starts a new run: next resets the shared timer and the count to 5, fades the covering image in
 * and the music out, then loads scene 1 after 0.7 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Fading : MonoBehaviour {

	public RawImage fading;
	public AudioSource m;
	void Start () {
		fading.GetComponent<CanvasRenderer> ().SetAlpha (0);
	}	
	public void next(){
		timer.elapsed = 0;
		cal_scr_gg.scr = 5;
		fading.CrossFadeAlpha (1, 0.5f, false);
		StartCoroutine (FadeOut (m, 0.5f));
		StartCoroutine (fade ());
	}
	IEnumerator fade(){		
		yield return new WaitForSeconds (0.7f);
		Application.LoadLevel (1);
	}
	public static IEnumerator FadeOut(AudioSource audioSource, float FadeTime) {
		float startVolume = audioSource.volume;
		while (audioSource.volume > 0) {
			// Each frame removes a share of the starting volume, so the volume reaches zero after
			// about FadeTime seconds; at 0.5 s it falls by twice the starting volume per second.
			audioSource.volume -= startVolume * Time.deltaTime / FadeTime;
			yield return null;
		}
	}
}
