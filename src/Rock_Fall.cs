using UnityEngine;

public class Rock_Fall : MonoBehaviour {

	public GameObject Rock_Obj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Any collider entering the trigger releases the rock.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(Rock_Obj!=null)
		{
			Rock_Obj.SetActive(true);
			// Without isKinematic, physics drops the rock; it is destroyed 8 seconds later.
			Rock_Obj.GetComponent<Rigidbody>().isKinematic=false;
			Destroy(Rock_Obj, 8);
		}
	}

}
