using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
public class time_dis : MonoBehaviour {
	public int sat;
	public Image[] NON=new Image[10];//create image list
	bool min=true,ten=true;
	// Use this for initialization
	void Start () {		
		foreach(Image b in NON){
			b.enabled=false;
		}
		NON [0].enabled = true;
	}
	// Update is called once per frame
	void Update () {		
		// At ten seconds sat moves to the second character, so the slot shows the units digit,
		// e.g. 47 shows 7, and back to the first when sec wraps to 0-9 past a minute.
		if(ten&&timer.sec>=10){
			sat++;
			ten = false;
		}
		if(!ten&&timer.sec<10){
			sat--;
			ten = true;
		}
		if(min&&timer.sec>=60){
			sat++;
			min = false;
		}
		foreach(Image b in NON){
			if(b.name==timer.sec.ToString().Substring(sat,1)){
				b.enabled=true;
			}else{
				b.enabled=false;
			}
		}
	}
}
