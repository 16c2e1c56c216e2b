/*
 * Turns L and R by touch. A first touch right of x 540 tilts L toward 30 degrees, one left of it
 * tilts R toward -30, and with no touch both return to 0. LimitL and LimitR grow by 5 each frame
 * their side is held and drop by 1 otherwise. Each limit divided by 500 sets the opacity of L_n or
 * R_n.
 */
using UnityEngine;

public class touch : MonoBehaviour {
    public GameObject L,R;
    float TiltL,TiltR;
    float LimitL;
    float LimitR;
    public GameObject L_n, R_n;
    private void Start()
    {
        L_n.GetComponent<SpriteRenderer>().color= new Color(1, 1, 1, 0);
        R_n.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
    }
    // Update is called once per frame
    void Update () {
        // Left
        if (Input.touchCount >= 1 && Input.GetTouch(0).position.x > 540)
        {
            // At 900 the held side turns back toward 0 while its limit drops by 1, so holding on
            // makes it alternate around 900.
            if (LimitL < 900)
            {
                if (TiltL < 30)
                {
                    TiltL += 5;
                }
                // TiltL moves in steps of 5, so going from rest to the full 30 degrees takes six
                // frames, and the clamp keeps the angle between 0 and 30.
                L.transform.rotation = Quaternion.Euler(0, 0, Mathf.Clamp(TiltL, 0, 30));
                LimitL += 5;
                // Opacity is LimitL over 500, e.g. a limit of 250 gives half opacity.
                L_n.GetComponent<SpriteRenderer>().color =
                    new Color(1, 1, 1, LimitL / 500);
            }
            else
            {
                if (TiltL > 0)
                {
                    TiltL -= 5;
                }
                L.transform.rotation = Quaternion.Euler(0, 0, Mathf.Clamp(TiltL,0, 30));
                LimitL -= 1;
                L_n.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, LimitL / 500);
            }
        }
        // Right 
        else if (Input.touchCount >= 1 && Input.GetTouch(0).position.x <540)
        {
            if (LimitR < 900)
            {
                if (TiltR > -30)
                {
                    TiltR -= 5;
                }
                R.transform.rotation = Quaternion.Euler(0, 0,Mathf.Clamp(TiltR, -30, 0));
                LimitR += 5;
                R_n.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, LimitR / 500);
            }
            else
            {
                if (TiltR < 0)
                {
                    TiltR += 5;
                }
                R.transform.rotation = Quaternion.Euler(0, 0, Mathf.Clamp(TiltR, -30, 0));
                LimitR -= 1;
                R_n.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, LimitR / 500);
            }
        }
        else
        {
            if (TiltL > 0)
            {
                TiltL -= 5;
            }
            if (TiltR < 0)
            {
                TiltR += 5;
            }
            L.transform.rotation = Quaternion.Euler(0, 0, Mathf.Clamp(TiltL, 0, 30));
            R.transform.rotation = Quaternion.Euler(0, 0, Mathf.Clamp(TiltR, -30, 0));
            LimitL -= 1;
            LimitR -= 1;
            L_n.GetComponent<SpriteRenderer>().color =
                new Color(1, 1, 1, LimitL / 500);
            R_n.GetComponent<SpriteRenderer>().color =
                new Color(1, 1, 1, LimitR / 500);
        }      
    }    
}
