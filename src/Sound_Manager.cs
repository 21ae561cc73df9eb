/*
 * Persistent audio hub: the first instance survives scene loads and any later copy destroys
 * itself, so scene UI always reaches one manager by finding the object named SOUND. Effects play
 * only when the SOUND pref is 0, and gameplay music only when MUSIC is 0, so an unset pref means
 * on. Menu and gameplay music are switched by volume rather than stopped.
 */
using UnityEngine;

public class Sound_Manager : MonoBehaviour {

public AudioSource BG_Sound;
public AudioSource BT_Sound;
public AudioSource BT_Sound_2;
public AudioSource BT_Buy_Sound;
public AudioSource CheckPoint_Sound;
public AudioSource LVL_Complete;
public AudioSource GAME_OVER;
public AudioSource Clock;
public static Sound_Manager instance = null;

public AudioSource Playarea_BG;
public AudioClip[] Playarea_Clip;

	void Awake()
		{
		if (instance == null) {
				instance = this;
				DontDestroyOnLoad (gameObject);
		
		} else if (instance != this) {
				Destroy (gameObject);
		
		}
		}


	// Use this for initialization
	void Start () {
		BG_Play ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void BG_Play()
	{
	BG_Sound.volume=0.5f;
	Playarea_BG.volume=0;
	}

	public void BG_Stop()
	{
	BG_Sound.volume=0f;
	}

		public void PlayareaBG_Sound()
		{
			if(PlayerPrefs.GetInt("MUSIC")==0)
			{
			// Random.Range with ints excludes the upper bound, so every index is valid, but
			// Playarea_Clip must not be empty.
			int rand=Random.Range(0, Playarea_Clip.Length);
			Playarea_BG.clip=Playarea_Clip[rand];
			Playarea_BG.Play();
			Playarea_BG.volume=0.15f;
			}
			BG_Stop();
	}
	

public  void BT_CLICK_Sound()
{
if(PlayerPrefs.GetInt ("SOUND")==0)
{
BT_Sound.Play();
}
}

public  void Alert_Open_Sound()
{
if(PlayerPrefs.GetInt ("SOUND")==0)
{
BT_Sound_2.Play();
}
}

public  void BT_BUY_CLICK_Sound()
{
if(PlayerPrefs.GetInt ("SOUND")==0)
{
BT_Buy_Sound.Play();
}
}

public  void PointCollect_Sound()
{
if(PlayerPrefs.GetInt ("SOUND")==0)
{
// Skips a restart while the sound is still playing, so rapid pickups don't cut it off.
if(!CheckPoint_Sound.isPlaying)
{
CheckPoint_Sound.Play();
}
}
}


public  void LVL_Complete_Sound()
{
if(PlayerPrefs.GetInt ("SOUND")==0)
{
LVL_Complete.Play();
}
}

public  void GameOver_Sound()
{
if(PlayerPrefs.GetInt ("SOUND")==0)
{
GAME_OVER.Play();
}
}


public  void ClockAlert_Sound()
{
if(PlayerPrefs.GetInt ("SOUND")==0)
{
Clock.Play();
}
}




}
