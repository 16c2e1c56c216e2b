/*
 * resetset sets the shared count back to 5 and stores playtime as 1 in PlayerPrefs.
 */
using UnityEngine;

public class reset : MonoBehaviour {
	public void resetset(){
		
		cal_scr_gg.scr = 5;
		PlayerPrefs.SetInt ("playtime", 1);
	}
}
