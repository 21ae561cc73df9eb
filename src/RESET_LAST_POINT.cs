/*
 * Acts as a checkpoint trigger. Any collider entering moves CAR_RESET_POS, the point PlayArea
 * spawns the car at, to this object's position and rotation. The first entry destroys the save
 * particle, signals PlayArea to play its save animation and plays a sound. The camera flags switch
 * the view once each and lock or unlock the camera button.
 */
using UnityEngine;
using UnityEngine.UI;

public class RESET_LAST_POINT : MonoBehaviour
{
    public bool Col_Enter;

    public GameObject Save_Particle;

    public bool CAM_FPS;
    public bool CAM_NORMAL;
    // Use this for initialization
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

	private void OnTriggerEnter(Collider other)
    {
        Col_Enter = true;
        GameObject go = GameObject.Find("CAR_RESET_POS");
        if (go)
        {
            go.transform.position = transform.position;
            go.transform.rotation = transform.rotation;
        }

        if (Save_Particle != null)
        {
            Destroy(Save_Particle, 0.2f);
            // Nulling the field makes this part run once, while the reset point moves on every
            // entry.
            Save_Particle = null;
            PlayArea.SavePointAnimationPlay = 1;

            GameObject go1 = GameObject.Find("SOUND");
            if (go1)
            {
                go1.GetComponent<Sound_Manager>().PointCollect_Sound();
            }
        }

        if (CAM_FPS)
        {
            // Cleared so the camera switch happens only once for this checkpoint.
            CAM_FPS = false;
            if (FindObjectOfType<RCC_Camera>())
            {
                FindObjectOfType<RCC_Camera>().ChangeCamera_First();
            }
            GameObject go2 = GameObject.Find("Change_Camera");
            if (go2)
            {
                go2.GetComponent<Button>().interactable = false;
            }
        }

        if (CAM_NORMAL)
        {
            CAM_NORMAL = false;
            if (FindObjectOfType<RCC_Camera>())
            {
                FindObjectOfType<RCC_Camera>().ChangeCamera_Default();
            }
            GameObject go2 = GameObject.Find("Change_Camera");
            if (go2)
            {
                go2.GetComponent<Button>().interactable = true;
            }
        }
    }
}
