/*
 * click_exit loads the scene at build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class exit : MonoBehaviour {
    //call back-to-home scene
    public void click_exit()
    {
        Application.LoadLevel(0);
    }
}
