/*
 * Each frame, shows the checkpoint whose index equals CollectPoint, and once every checkpoint is
 * collected, sets PlayArea.CHK_LEVEL_Complete to 1 a single time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CheckPoint_Sequence : MonoBehaviour {



	public GameObject[] CheckPOINT;
	public static int CollectPoint = 0;
	public static int Total_CheckPoint; 
	// Use this for initialization
	void Start () {
	CollectPoint = 0;
		Total_CheckPoint = CheckPOINT.Length;
	}
	
	// Update is called once per frame
	void Update () {

		if (CollectPoint < CheckPOINT.Length) {

			// Skips entries that are missing or already destroyed.
			if(CheckPOINT[CollectPoint] != null)
			CheckPOINT [CollectPoint].SetActive (true);

		} else if(PlayArea.CHK_LEVEL_Complete == 0 && CollectPoint >= CheckPOINT.Length) {

			PlayArea.CHK_LEVEL_Complete = 1;
		}
		
	}


}
