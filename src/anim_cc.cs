using UnityEngine;

public class anim_cc : MonoBehaviour {

    private Animator MY_anim;
    private int ran;

	// Use this for initialization
	void Start () {

        MY_anim = GetComponent<Animator>();
		
	}
	
	// Update is called once per frame
	void Update () {

        if (MY_anim.GetCurrentAnimatorStateInfo(0).IsName("wait"))

        {
            // Range with ints excludes the maximum, so random is 1, 2 or 3 while in the wait
            // state.
            ran = Random.Range(1, 4);
            MY_anim.SetInteger("random", ran);
        }

	}
}
