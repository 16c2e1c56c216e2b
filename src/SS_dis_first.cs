using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
public class SS_dis_first : MonoBehaviour {
	int sat;
	bool ten=true,h=true;
	public Image[] no=new Image[10];//create image list
	// Use this for initialization
	void Start () {
		// Of the seconds within the minute, up to ten it reads the first character, and above ten the
		// second, e.g. 83.4 shows 3.
		if (cal_scr_gg.now % 60 <= 10) {
			sat = 0;
			foreach (Image b in no) {
				b.enabled = false;
				if ((cal_scr_gg.now % 60).ToString().Substring(sat,1)==b.name) {
					b.enabled=true;
				}
			}
		} else if(cal_scr_gg.now % 60>10){
			sat = 1;
			foreach (Image b in no) {
				b.enabled = false;
				if ((cal_scr_gg.now % 60).ToString().Substring(sat,1)==b.name) {
					b.enabled=true;
				}
			}
		}

	}
}
