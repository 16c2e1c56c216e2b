using UnityEngine;

public class Detect_attack : MonoBehaviour {

	bool GameOver;
	int hurt;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D other){
		// Counts each contact, and GG runs from the fourth contact onward.
		hurt++;
		if (hurt > 3) {
			GG ();
		}
	}
	void GG(){
		// Ends the run as the last life does.
		cal_scr_gg.scr = 0;
	}
}
