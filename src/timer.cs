using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
public class timer : MonoBehaviour {
	
	public static int sec;
	public static int min;
	public static float elapsed = 0;
	// Update is called once per frame
	void Update () {
		// elapsed accumulates until reset, sec wraps from 0 to 59, and min counts whole minutes.
		elapsed += Time.deltaTime;
		sec = (int)(elapsed % 60);
		min =(int)(elapsed / 60);
	}
}
