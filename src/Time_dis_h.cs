using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
public class Time_dis_h : MonoBehaviour {
	public Image[] NON=new Image[10];//create image list
	int sat=2;
	bool h=true;
	// Use this for initialization
	void Start () {
		foreach (Image b in NON) {
			b.enabled = false;
		}
		NON [0].enabled = true;
	}
	// Update is called once per frame
	void Update () {
		// The h flag makes the switch happen once. Before a minute passes, sat stays 2 and the
		// slot keeps its 0.
		if (h && timer.min >= 1) {
			sat = 0;
			h = false;
		}
		if (sat <= 0) {
			foreach (Image b in NON) {
			
				if (b.name == timer.min.ToString().Substring(sat,1)) {
	
					b.enabled = true;
	
				} else {
					b.enabled = false;
	
				}
			}
		}
	}
}
