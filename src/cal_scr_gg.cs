/*
 * Shows the remaining count scr as one of six images and ends the run when it reaches 0. At that
 * point next stores the elapsed time in now, saves it if it beats the loaded best, and fades to
 * scene 2. Because scr and now are static, other scripts can lower the count and later scenes can
 * read the time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
public class cal_scr_gg : MonoBehaviour {
    public RawImage fading;
	public static int scr=5;
	public static float now,last_playtime;
	// Use this for initialization
	void Start () {
		timer.elapsed = 0;
		fading.GetComponent<CanvasRenderer> ().SetAlpha (0);
		foreach (Image b in NO) {
			b.enabled = false;
		}
		NO [5].enabled = true;
	}
	public GameObject save_;
	public Image[] NO = new Image[6];

	void FixedUpdate () {		
		// A count of 5 keeps the image enabled in Start, and values outside 0 to 5 change nothing.
		if (scr == 0) {
			foreach(Image b in NO){
				b.enabled = false;
			}
			NO [0].enabled = true;
			next ();
		}
		if (scr == 1) {
			foreach(Image b in NO){
				b.enabled = false;
			}
			NO [1].enabled = true;
		}
		if (scr == 2) {
			foreach(Image b in NO){
				b.enabled = false;
			}
			NO [2].enabled = true;
		}
		if (scr == 3) {
			foreach(Image b in NO){
				b.enabled = false;
			}
			NO [3].enabled = true;
		}
		if (scr == 4) {
			foreach(Image b in NO){
				b.enabled = false;
			}
			NO [4].enabled = true;
		}		
	}
	public void next(){
		save_.GetComponent<save> ().Load ();
		now = timer.elapsed;
		// A longer time counts as better, e.g. 83 s replaces a best of 70 s.
		if (save.bestsc <now) {
			save_.GetComponent<save> ().Save ();
		}
		fading.CrossFadeAlpha (1, 0.5f, false);
		StartCoroutine (fade ());
	}
	IEnumerator fade(){		
		yield return new WaitForSeconds (0.7f);
		Application.LoadLevel (2);
	}
}
