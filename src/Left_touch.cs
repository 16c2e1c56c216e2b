/*
 * playLEG logs a message and calls Play on the assigned Animator R.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Left_touch : MonoBehaviour {

	public Animator R;

	public void playLEG(){
		Debug.Log ("left");
		R.Play (0);
	}
}
