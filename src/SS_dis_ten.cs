using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
public class SS_dis_ten : MonoBehaviour {
	int sat;
	public Image[] no=new Image[10];//create image list
	// Use this for initialization
	void Start () {
		// From ten upward the first character of the seconds within the minute is the tens digit, e.g.
		// 102.7 shows 4.
		if (cal_scr_gg.now % 60>= 10) {
			sat = 0;
			foreach (Image b in no) {
				b.enabled = false;
				if ((cal_scr_gg.now % 60).ToString().Substring(sat,1)==b.name) {
					b.enabled=true;
				}
			}
		} else {
			foreach (Image b in no) {
				b.enabled = false;
			}
			no [0].enabled = true;
		}
			}
}
