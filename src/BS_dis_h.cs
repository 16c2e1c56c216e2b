using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
public class BS_dis_h : MonoBehaviour {
	int sec;
	int min;
	public GameObject save_;
	public Image[] no=new Image[10];
	int sat=2;
	void Start () {
		save_.GetComponent<save> ().Load ();
		split_best ();
		// Below one minute the slot is forced to 0. Otherwise the first character of its minutes
		// is matched.
		if (min >= 1) {
			sat = 0;
			foreach (Image b in no) {
				b.enabled = false;
				if (min.ToString().Substring(sat,1)==b.name) {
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
	void split_best(){
		sec=(int)(save.bestsc%60);
		min=(int)(save.bestsc/60);
	}
}
