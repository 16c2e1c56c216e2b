using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Time_dis_ten : MonoBehaviour {
	public Image[] NON=new Image[10];//create image list
	int sat=1;
	bool ten=true;
	// Use this for initialization
	void Start () {
		foreach (Image b in NON) {
			b.enabled = false;
		}
		NON [0].enabled = true;
	}
	// Update is called once per frame
	void Update () {
		if (ten) {
			// From ten seconds the slot reads the tens digit of sec, e.g. 37 shows 3 and 1:05 shows 0.
			// Before that it keeps the 0 set in Start.
			if (timer.sec >= 10) {
				sat = 0; 
				
				
			}
			if(timer.sec>=60){
				sat++;
				ten = false;
			}
		}
		if (sat == 0) {
			foreach (Image b in NON) {
		
				if (b.name == timer.sec.ToString("00").Substring(sat,1)) {
		
					b.enabled = true;
		
				} else {
					b.enabled = false;
		
				}
			}
		}
	}
}
