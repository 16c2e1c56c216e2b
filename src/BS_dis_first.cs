using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
public class BS_dis_first : MonoBehaviour {
	int sec;
	int min;
	int sat;
	public GameObject save_;
	public Image[] no=new Image[10];	
	void Start () { 
		save_.GetComponent<save> ().Load ();
		split_best ();
		if (sec < 10) {
			sat = 0;
		} else if(sec>=10) {
			sat = 1;
		}
		foreach (Image b in no) {
			b.enabled = false;
			// Enables the image whose name equals the character at position sat of the best
			// time's seconds, so images must be named 0 to 9.
			if (sec.ToString().Substring(sat,1)==b.name) {
				no[0].enabled=false;
				b.enabled = true;
			}
		}	
	}
	void split_best(){
		sec=(int)(save.bestsc%60);
		min=(int)(save.bestsc/60);
	}
}
