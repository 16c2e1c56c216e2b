using UnityEngine.UI;
using UnityEngine;

public class BS_dis_ten : MonoBehaviour {
	int sec;
	int min;
	public GameObject save_;	
	public Image[] no=new Image[10];
	int sat=2;
	void Start () {
		save_.GetComponent<save> ().Load ();
		split_best ();
		// Under ten seconds the tens slot shows 0. Otherwise the first character of its seconds
		// is matched.
		if (sec >= 10) {
			sat = 0;
			foreach (Image b in no) {
				b.enabled = false;
				if (sec.ToString().Substring(sat,1)==b.name) {
					no[0].enabled=false;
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
