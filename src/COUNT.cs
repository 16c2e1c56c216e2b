/*
 * Any trigger entry lowers cal_scr_gg.scr by one and logs the entering collider's name.
 */
using UnityEngine;

public class COUNT : MonoBehaviour {

    void OnTriggerEnter(Collider other)
    {
        cal_scr_gg.scr--;
        Debug.Log(other.transform.name);
		Debug.Log ("ok");
	}
}
