/*
 * Drives the main menu: seeds first-run PlayerPrefs, unlocks level buttons from progress, and
 * swaps canvases through splash, car select and level select until a level button stores LVL_NO
 * and loads the Loading scene. Sound and music toggles persist in PlayerPrefs and are applied
 * through the Sound_Manager on the object named SOUND, which is looked up by name on each use and
 * skipped when absent. Check_Last_OpenLevel sets a target that Update then slides the level panel
 * toward.
 */
using UnityEngine;
using UnityEngine.UI;

public class Splash : MonoBehaviour {
	public RectTransform Level_Panel;
		float Panel_Target;
		bool isnextpress;
	public Canvas LevelSelect_Can, Splash_Can, CarSelect_Can, Quit_Can, NotEnough_Can, Setting_Can;
	public Animation Home_Anim;

	public RawImage Sound;
	public RawImage Music;
	public Texture Sound_ON;
	public Texture Sound_OFF;
	public Texture Music_ON;
	public Texture Music_OFF;
	public Button[] LVL_BTN;
	public GameObject[] Lock_Obj;
	public GameObject[] SelectedLvl_Obj;

	// Use this for initialization
	void Start () {

	// DEFAULT_VALUES is 0 only until this block has run, so the starting level, progress and 1500
	// gold are seeded once; 100 just marks it done.
	if(PlayerPrefs.GetInt("DEFAULT_VALUES") == 0) 
	{
		PlayerPrefs.SetInt("LVL_NO", 1);
		PlayerPrefs.SetInt("LVL_COMPLETED", 1);
		PlayerPrefs.SetInt("CURRENT_GOLD", 1500);
		PlayerPrefs.SetInt("DEFAULT_VALUES", 100);
	}
		AudioListener.volume=1;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		CheckSound_Music ();

		// Button i unlocks when LVL_COMPLETED is at least i+1; e.g. a value of 3 enables the first
		// three buttons and locks the rest. Lock_Obj needs as many entries as LVL_BTN.
		for(int i=0; i<LVL_BTN.Length;i++)
		{
			if(PlayerPrefs.GetInt("LVL_COMPLETED")>=i+1)
			{
				LVL_BTN[i].enabled=true;
				Lock_Obj[i].SetActive(false);
			}else
			{
				LVL_BTN[i].enabled=false;
				Lock_Obj[i].SetActive(true);

			}
		
				
		}

		Home_Anim.Play ();

		// Clearing NEWCAR_CLICK before jumping to car select makes the jump happen once per
		// setting of the flag.
		if(PlayerPrefs.GetInt("NEWCAR_CLICK")==1)
			{
			PlayerPrefs.SetInt("NEWCAR_CLICK", 0);
			BT_Play_Click();
			}



				EasyMobile.AdManager.ShowBannerAd (EasyMobile.BannerAdPosition.Bottom, EasyMobile.BannerAdSize.Banner);


		}
	

	// Update is called once per frame
	void Update () {
			// Slides the level panel toward Panel_Target. Once within 2 units it stops and pins the
			// right edge 2758 past the target; e.g. -1170 gives offsetMax x 1588.
			if(isnextpress==true)
			{
				if(Level_Panel.offsetMin.x - 2 <= Panel_Target)
				{
				
				if(Level_Panel.offsetMin.x + 2 >= Panel_Target)
					{
								isnextpress=false;
					Level_Panel.offsetMax=new Vector2(2758+Panel_Target, 0f);
					}
				
			}
				// Lerp with 0.2 closes a fifth of the remaining gap each frame; e.g. from 0 toward
				// -1170 the first step lands at -234, the next at -421.2.
				Level_Panel.offsetMin = Vector2.Lerp (Level_Panel.offsetMin, new Vector2 (Panel_Target, 0f), 0.2f);
		}

		if(Input.GetKeyDown (KeyCode.Escape)) {
			// Back opens the quit prompt only from the splash canvas and only while the prompt is
			// not already open.
			if(Splash_Can.enabled==true && Quit_Can.enabled==false)
				{
					BT_Quit ();
				}
		}



		// LVL_NO is a 1-based level number and must lie between 1 and SelectedLvl_Obj.Length.
		// Markers are rebuilt only when the current one is hidden, so most frames do no work
		// beyond this check.
		int COUNT=PlayerPrefs.GetInt("LVL_NO");
		
		if(SelectedLvl_Obj[COUNT-1].activeSelf==false)
		{
		for(int i=0; i<SelectedLvl_Obj.Length;i++)
		{
			SelectedLvl_Obj[i].SetActive(false);
		}
		SelectedLvl_Obj[COUNT-1].SetActive(true);
		}
	}


	public void Check_Last_OpenLevel()
	{

		// Maps the stored level to a panel offset: levels 9 and 10 share -2750, and 1, 2 or any
		// other value go to 0. Every branch starts the slide in Update.
		if(PlayerPrefs.GetInt("LVL_NO")==10)
		{
		isnextpress=true;
			Panel_Target=-2750;
		}else if(PlayerPrefs.GetInt("LVL_NO")==9)
		{
		isnextpress=true;
		Panel_Target=-2750f;
		}else if(PlayerPrefs.GetInt("LVL_NO")==8)
		{
			isnextpress=true;
			Panel_Target=-2500f;
		}else if(PlayerPrefs.GetInt("LVL_NO")==7)
		{
			isnextpress=true;
			Panel_Target=-2050f;
		}else if(PlayerPrefs.GetInt("LVL_NO")==6)
		{
		isnextpress=true;
		Panel_Target=-1580f;
		}else if(PlayerPrefs.GetInt("LVL_NO")==5)
		{
			isnextpress=true;
			Panel_Target=-1170f;
		}else if(PlayerPrefs.GetInt("LVL_NO")==4)
		{
		isnextpress=true;
		Panel_Target=-720f;
		}else if(PlayerPrefs.GetInt("LVL_NO")==3)
		{
			isnextpress=true;
			Panel_Target=-270f;
		}
		else if(PlayerPrefs.GetInt("LVL_NO")==2)
		{
		isnextpress=true;
		Panel_Target=0f;
		}else if(PlayerPrefs.GetInt("LVL_NO")==1)
		{
		isnextpress=true;
		Panel_Target=0f;
		}else
		{
		isnextpress=true;
		Panel_Target=0f;
		}
		return;
	}
	
	void CheckSound_Music()
	{
		// SOUND 0 means sound on, and CAR_SOUND is kept equal to SOUND.
		if(PlayerPrefs.GetInt("SOUND")==0)
		{
			Sound.texture=Sound_ON;
		PlayerPrefs.SetInt("CAR_SOUND", 0);
		}else
		{
			Sound.texture=Sound_OFF;
				PlayerPrefs.SetInt("CAR_SOUND", 1);
		}

		if(PlayerPrefs.GetInt("MUSIC")==0)
		{
			Music.texture=Music_ON;

			// When no SOUND object exists, only the icon changes.
			GameObject SOUND = GameObject.Find("SOUND");
			
			if (SOUND) {
						SOUND.GetComponent<Sound_Manager> ().BG_Play();
						
				}


		}else
		{
			Music.texture=Music_OFF;
			
			GameObject SOUND = GameObject.Find("SOUND");
			
			if (SOUND) {
					SOUND.GetComponent<Sound_Manager> ().BG_Stop ();
					
				}
		}
	}


	public void Sound_BT()
	{
		// The click plays before the toggle, so it follows the old setting: switching sound off
		// still clicks, while switching it on is silent.
		BT_Sound ();
		
		
		if(PlayerPrefs.GetInt("SOUND")==0)
		{
			PlayerPrefs.SetInt("SOUND", 1);
				PlayerPrefs.SetInt("CAR_SOUND", 1);
			Sound.texture=Sound_OFF;
		}else
		{
			PlayerPrefs.SetInt("SOUND", 0);
				PlayerPrefs.SetInt("CAR_SOUND", 0);

			Sound.texture=Sound_ON;
		}
	}


	public void Music_BT()
	{
		BT_Sound ();
				
				if(PlayerPrefs.GetInt("MUSIC")==0)
				{
						PlayerPrefs.SetInt("MUSIC", 1);
						Music.texture=Music_OFF;
			
						GameObject SOUND = GameObject.Find("SOUND");
						
						if (SOUND) {
								SOUND.GetComponent<Sound_Manager> ().BG_Stop ();
								
						}


				}else
				{
						PlayerPrefs.SetInt("MUSIC", 0);
						Music.texture=Music_ON;
			
						GameObject SOUND = GameObject.Find("SOUND");
						
						if (SOUND) {
								SOUND.GetComponent<Sound_Manager> ().BG_Play ();
								
						}

				}
	}


	/// <summary>
	/// Canvas flow runs splash, then car select, then level select; each back button reverses one
	/// step.
	/// </summary>
	public void BT_Play_Click()
	{
	BT_Sound ();
		Splash_Can.enabled = false;
		CarSelect_Can.enabled = true;
		LevelSelect_Can.enabled = false;
		}

		public void BT_CarSelect_Back()
		{
		BT_Sound ();
				Splash_Can.enabled = true;
				CarSelect_Can.enabled = false;
				LevelSelect_Can.enabled = false;
				Home_Anim.Play();
		
		}

		public void BT_CarSelect_NEXT()
		{
		BT_Sound ();
		LevelSelect_Can.enabled = true;
		CarSelect_Can.enabled = false;

	}

		public void BT_LVLSelect_Back()
		{
		BT_Sound ();
		LevelSelect_Can.enabled = false;
		CarSelect_Can.enabled = true;
	}

	public void BT_RateUS()
	{
		BT_Sound ();
		GameObject SOUND = GameObject.Find("SOUND");
		if (SOUND) {
			// Fetches RateUS_Share from the SOUND object, beside Sound_Manager.
			SOUND.GetComponent<RateUS_Share>().User_RateUS_Click();
			
		}


	}

	public void BT_MoreGame()
	{
		BT_Sound ();
		GameObject SOUND = GameObject.Find("SOUND");
		if (SOUND) {
			SOUND.GetComponent<RateUS_Share>().User_MoreGame_Click();
			
		}
	}

	public void BT_Share()
	{
		BT_Sound ();
			GameObject SOUND = GameObject.Find("SOUND");
			if (SOUND) {
				SOUND.GetComponent<RateUS_Share>().User_Share_TextURL();
				
			}
	}

	public void BT_Quit()
	{
		// Pop-up openers use the alert sound; closers and other buttons use the click.
		BT_Alert_Sound ();
		Quit_Can.enabled = true;
	}

	public void BT_Quit_YES()
	{
		BT_Sound ();
		Application.Quit();
	}
	
	public void BT_Quit_NO()
	{
		BT_Sound ();
		Quit_Can.enabled = false;
	}

	public void BT_NotEnough_Open()
	{
		BT_Alert_Sound ();
		NotEnough_Can.enabled = true;
	}
	
	public void BT_NotEnough_Close()
	{
		BT_Sound ();
		NotEnough_Can.enabled = false;
	}

	
	public void BT_Setting()
	{
		BT_Alert_Sound ();
		Setting_Can.enabled = true;
	}
	
	public void BT_Setting_Close()
	{
		BT_Sound ();
		Setting_Can.enabled = false;
	}


	/// <summary>
	/// Loads the Loading scene by name; the level buttons store LVL_NO first, so the choice is in
	/// PlayerPrefs when the next scene starts.
	/// </summary>
	void BT_Play()
	{
		BT_Sound ();
		Application.LoadLevel ("Loading");
		
	}

	public void BT_Level_1()
	{
		PlayerPrefs.SetInt ("LVL_NO", 1);
		BT_Play ();

	}

	public void BT_Level_2()
	{
		PlayerPrefs.SetInt ("LVL_NO", 2);
		BT_Play ();
		
	}
	
	public void BT_Level_3()
	{
		PlayerPrefs.SetInt ("LVL_NO", 3);
		BT_Play ();
		
	}
	
	public void BT_Level_4()
	{
		PlayerPrefs.SetInt ("LVL_NO", 4);
		BT_Play ();
		
	}
	
	public void BT_Level_5()
	{
		PlayerPrefs.SetInt ("LVL_NO", 5);
		BT_Play ();
		
	}
	
	public void BT_Level_6()
	{
		PlayerPrefs.SetInt ("LVL_NO", 6);
		BT_Play ();
		
	}	
	public void BT_Level_7()
	{
		PlayerPrefs.SetInt ("LVL_NO", 7);
		BT_Play ();
		
	}	
	public void BT_Level_8()
	{
		PlayerPrefs.SetInt ("LVL_NO", 8);
		BT_Play ();
		
	}	
	public void BT_Level_9()
	{
		PlayerPrefs.SetInt ("LVL_NO", 9);
		BT_Play ();
		
	}	
	public void BT_Level_10()
	{
		PlayerPrefs.SetInt ("LVL_NO", 10);
		BT_Play ();
		
	}



		/// <summary>
		/// Finds SOUND by name on every call; without it the click is skipped.
		/// </summary>
		void BT_Sound()
		{
			GameObject SOUND = GameObject.Find("SOUND");
			
			if (SOUND) {
				SOUND.GetComponent<Sound_Manager> ().BT_CLICK_Sound();
				
			}
		}

			void BT_Alert_Sound()
			{
				GameObject SOUND = GameObject.Find("SOUND");
				
				if (SOUND) {
					SOUND.GetComponent<Sound_Manager> ().Alert_Open_Sound();
					
				}
			}



	}
