/*
 * Lets a hazard act on the run through PlayArea's static fields. In hit mode, anything touching it
 * costs the car one hit and shows sparks, and the hit that brings Hit_count to zero ends the run.
 * Otherwise only the car's wheel or body tags end the run, at once and optionally with an
 * explosion. The collision and trigger handlers share this logic, so the hazard works with either
 * collider type.
 */
using UnityEngine;

public class Over_Collision : MonoBehaviour
{

    public bool Hit_Object;
    public bool Blast;

    public GameObject SparkPrticle;
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    private void OnCollisionEnter(Collision collision)
    {
        if (Hit_Object)
        {
            if (SparkPrticle != null)
            {
                GameObject instance = GameObject.Instantiate(SparkPrticle, transform.position, transform.rotation);
                instance.GetComponent<ParticleSystem>().Play();
            }


            // No tag check here, so any collider costs a hit; with Hit_count starting at 3 in
            // PlayArea, the third hit sets CHK_GameOver.
            PlayArea.Hit_count -= 1.0f;
            
            if (PlayArea.Hit_count <= 0)
            {
                PlayArea.CHK_GameOver = 1;
            }
        }

       else if (collision.gameObject.CompareTag("FL_WHEEL") || collision.gameObject.CompareTag("FR_WHEEL") || collision.gameObject.CompareTag("RL_WHEEL") || collision.gameObject.CompareTag("RR_WHEEL") || collision.gameObject.CompareTag("CAR_BODY"))
        {
            PlayArea.CHK_GameOver = 1;
            if (Blast)
            {
                // Loads the Bomb prefab by name from a Resources folder; the short delay removes
                // this object just after the blast spawns.
                Instantiate(Resources.Load("Bomb"), transform.position, transform.rotation);
                Destroy(gameObject, 0.1f);
            }
        }
    }

    private void OnTriggerEnter(Collider collision)
    {
        if (Hit_Object)
        {
            if (SparkPrticle != null)
            {
                GameObject instance = GameObject.Instantiate(SparkPrticle, transform.position, transform.rotation);
                instance.GetComponent<ParticleSystem>().Play();
            }


            PlayArea.Hit_count -= 1.0f;
            if (PlayArea.Hit_count <= 0)
            {
                PlayArea.CHK_GameOver = 1;
            }
        }

        else if (collision.gameObject.CompareTag("FL_WHEEL") || collision.gameObject.CompareTag("FR_WHEEL") || collision.gameObject.CompareTag("RL_WHEEL") || collision.gameObject.CompareTag("RR_WHEEL") || collision.gameObject.CompareTag("CAR_BODY"))
        {
            PlayArea.CHK_GameOver = 1;
            if (Blast)
            {
                Instantiate(Resources.Load("Bomb"), transform.position, transform.rotation);
                Destroy(gameObject, 0.1f);
            }
        }
    }
}
