using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
public class SS_dis_h : MonoBehaviour {
	public GameObject save_;
	public Image[] no=new Image[10];//create image list
	bool h=true,ten=true;
	int sat=2;
	// Use this for initialization
	void Start () {
		// Under a minute of play the slot shows 0. Otherwise the first character of min is
		// matched.
		if (timer.min >= 1) {
			sat = 0;
			foreach (Image b in no) {
				b.enabled = false;
				if (timer.min.ToString ().Substring (sat,1) == b.name) {						
					b.enabled = true;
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
