/*
 * Moves this object along local Y between its start height and a point value units below or above
 * it. A coroutine switches the target every three seconds, starting with three seconds held at the
 * start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Move_Pole : MonoBehaviour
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
       
        st = transform.localPosition.y;
        // down wins if both flags are set; with neither, end stays 0, an absolute local height.
        if(down)
        {
            end = transform.localPosition.y - value;
        }
        else if(up)
        {
            end = transform.localPosition.y + value;
        }
        
      StartCoroutine(Delay_Move());
    }
	
	// Update is called once per frame
	void Update ()
    {
        if(Move)
        {
            // A Lerp factor of 0.009 covers 0.9% of the remaining gap per frame. Heading from y 2
            // towards 1, the first frame reaches 1.991, so the motion eases in and never quite
            // arrives.
            transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(transform.localPosition.x, st, transform.localPosition.z), 0.009f);
        }
        else
        {
            transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector3(transform.localPosition.x, end, transform.localPosition.z), 0.009f);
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
