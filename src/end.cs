/*
 * Runs the result screen's reveal. The cover fades from opaque to clear over one second, then the
 * hidden images fade in one after another through three chained coroutines, and the two score
 * objects are switched on only at the end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class end : MonoBehaviour {
    public RawImage fading;
    public Image b, sc1, sc, again;
    public GameObject bs,ss;
    void Start () {
        b.GetComponent<CanvasRenderer>().SetAlpha (0);
		sc1.GetComponent<CanvasRenderer> ().SetAlpha (0);
		sc.GetComponent<CanvasRenderer> ().SetAlpha (0);
		again.GetComponent<CanvasRenderer> ().SetAlpha (0);
        fading.GetComponent<CanvasRenderer>().SetAlpha(1);
        bs.SetActive(false);
        ss.SetActive(false);
        fading.CrossFadeAlpha(0, 1, false);
        StartCoroutine(fade());
    }
    IEnumerator fade()
    {
        // The delays add up: b and sc1 start at 1 s, sc at 1.3 s, and again and the score objects
        // at 1.9 s.
        yield return new WaitForSeconds(1f);
        b.CrossFadeAlpha(1, 0.5f, false);
		sc1.CrossFadeAlpha (1, 0.5f, false);
		StartCoroutine (fade1 ());
    }
	IEnumerator fade1(){
		yield return new WaitForSeconds(0.3f);
		sc.CrossFadeAlpha(1, 0.5f, false);
		StartCoroutine (fade2 ());
	}
	IEnumerator fade2(){
		yield return new WaitForSeconds(0.6f);
		again.CrossFadeAlpha(1, 0.5f, false);
		bs.SetActive (true);
		ss.SetActive(true);
	}
}
