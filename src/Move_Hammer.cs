/*
 * Swings this object about its local X axis by value degrees per frame in Update, while a
 * coroutine flips the direction flag Move every three seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Move_Hammer : MonoBehaviour
{
    float st;
    float end;

    public float value;
    public bool up;
    bool Move = true;
    public bool down = true;
    // Use this for initialization
    void Start ()
    {
        st = 90;
        end = 270;
      StartCoroutine(Delay_Move());
    }
	
	// Update is called once per frame
	void Update ()
    {
        Debug.Log("..." + transform.localEulerAngles.x);
        if (Move)
        {
            
            // Euler angles read back in the 0 to 360 range; this swing stops once X is above 80.
            if (transform.localEulerAngles.x  <= 80)
            {
                transform.Rotate(-value, 0, 0);
            }
              
        }
        else
        {
            // The return swing stops inside the 260 to 270 window, which a step larger than 10
            // degrees can jump over.
            if (transform.localEulerAngles.x <= 270 && transform.localEulerAngles.x >= 260)
            {

            }
            else
            {
                transform.Rotate(value, 0, 0);
            }
        }

     }

    IEnumerator Delay_Move()
    {
        yield return new WaitForSeconds(3);
        Move = false;
        yield return new WaitForSeconds(3);
        Move = true;
       StartCoroutine(Delay_Move());
    }
}
