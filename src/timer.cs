using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
public class timer : MonoBehaviour {
	
	public static int sec;
	public static int min;
	public static float Msec = 0;
	// Update is called once per frame
	void Update () {
		// Msec accumulates until reset, sec wraps from 0 to 59, and min counts whole minutes.
		Msec += Time.deltaTime;
		sec = (int)(Msec % 60);
		min =(int)(Msec / 60);
	}
}
