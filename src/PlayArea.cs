/*
 * Runs a level in the play scene. Start resets the shared static state, spawns the chosen car at
 * the reset point and hands it to the camera. Update counts down the timer, refreshes the HUD and
 * watches the static flags other scripts raise. When it sees completion, game over or time-out
 * while no screen is open, it freezes each player-controlled car's rigidbody and runs a coroutine
 * that plays sound, swaps canvases and shows an interstitial ad. The buttons leave through the
 * Loading scene, steering it with the CHK_HOME preference.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using EasyMobile;

public class PlayArea : MonoBehaviour
{
	//Canvas

	public Canvas LVL_Complete_Can;
	public Canvas LVL_Failed_Can;
	public Canvas Pause_Can;
	public Canvas RateUS_Can;
	public Canvas PlayArea_Can;
    public Canvas NewCar_Can;


    // Variables-----
    public static int CHK_LEVEL_Complete;
	public static int CHK_GameOver;

	/// <summary>
	/// 0 while play runs and 1 while pause or a result screen shows; 1 stops the timer and blocks a
	/// second screen.
	/// </summary>
	int CHK_ALERT_OPEN;
	public static int LVL_Coin;
	float minutes, seconds;


	public static int Total_LVL_Coin;
	float timeCount;
	float C_minutes, C_seconds;
    /// <summary>
    /// Static so the level setup can assign it; Start sets it to 520.
    /// </summary>
    public static float timeLeft = 300.0f;
    public Text LVL_CheckPoint_TXT;
	public Text LVL_NO_TXT;
	public Text Time_TXT;
	public Text LVLCoin_TXT;
	public Text LVLComp_Time_TXT;
	public Text LVLComp_TotalCoin_TXT;
	public Text LVLComp_Track_TXT;
    public Text CarReset_TXT;

    public Button DoubleCash_BT;
    public Button WatchVideo_BT;
    public Button Pause_BT;
    [Header("Selected Car")]
    public RCC_CarControllerV3[] carControllers;
    public RCC_CarControllerV3[] Selected_Car;
    public Image Car_Hit_Bar;
    /// <summary>
    /// Hits the car can still take; static so hazards can spend them.
    /// </summary>
    public static float Hit_count = 3;
    /// <summary>
    /// One-shot signal from a checkpoint; Update plays the animation and clears it.
    /// </summary>
    public static int SavePointAnimationPlay;
    public Animation SavePoint_Animation;

    public ParticleSystem Star_Effect;

    // Use this for initialization
    void Start ()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        Time.timeScale = 1.0f;
        AudioListener.volume = 1.0f;
        PlayerPrefs.SetInt("CAR_SOUND", PlayerPrefs.GetInt("SOUND"));//Car Sound default ON

        if (PlayerPrefs.GetInt("MUSIC") == 0)
        {
            GameObject go = GameObject.Find("SOUND");
            if (go)
            {
                go.GetComponent<Sound_Manager>().PlayareaBG_Sound();
            }
        }
        // Static fields keep their values across scene loads, so each run resets them here.
        CHK_LEVEL_Complete = 0;
        CHK_GameOver = 0;
        CHK_ALERT_OPEN = 0;
        Hit_count = 3;
        // Each run allows three manual car resets.
        PlayerPrefs.SetInt("Car_RESET_3TIME", 3);  
		Total_LVL_Coin = 0;
		LVL_Coin = 0;
		timeLeft = 520.0f;
        timeCount = 0.0f;
        // Selected_Car is 1-based; the default 0 for a missing key makes the index below throw.
        int i = PlayerPrefs.GetInt("Selected_Car");
        

        GameObject Select_Car;
        GameObject go1 = GameObject.Find("CAR_RESET_POS");
        if (go1)
        {
           // CAR_RESET_POS is the object checkpoints move, so the car starts at its position in
           // the scene.
           Select_Car = Instantiate(Selected_Car[i - 1].gameObject, go1.transform.position, go1.transform.rotation);
          Select_Car.GetComponent<RCC_CarControllerV3>().canControl = true;

            if (FindObjectOfType<RCC_Camera>())
            {
                FindObjectOfType<RCC_Camera>().SetPlayerCar(Select_Car);
            }
        }
        // Collected after the spawn so the new car is included; later loops use canControl to pick
        // the player car.
        carControllers = FindObjectsOfType<RCC_CarControllerV3>();
        EasyMobile.AdManager.HideBannerAd();
    }
	
	// Update is called once per frame
	void Update ()
    {

        // Float division: two hits left fill 2 / 3 of the bar, about 0.67.
        Car_Hit_Bar.fillAmount = Hit_count / 3;
        if(PlayerPrefs.GetInt("Car_FallDown") == 1)
        {
            Pause_BT.interactable = false;
        }
        else
        {
            Pause_BT.interactable = true;
        }
		// Both clocks stop while a screen is open, and the display is clamped to 00:00 once time
		// runs out.
		if (timeLeft > 0.0f && CHK_ALERT_OPEN == 0)//If CHK_ALERT_OPEN == 0 counting time
		{
			timeLeft -= Time.deltaTime;
			// A timeLeft of 125.4 gives minutes 2 and seconds 5, shown as 02:05.
			minutes = Mathf.Floor(timeLeft/ 60);
			seconds = Mathf.Floor(timeLeft % 60);

			timeCount += Time.deltaTime;
			C_minutes = Mathf.Floor(timeCount/ 60);//counting completion time
            C_seconds = timeCount % 60;
		}
		else if (timeLeft <= 0.0f)
		{
			minutes = 0.0f;
			seconds = 0.0f;
		}

        if (SavePointAnimationPlay == 1)
        {
            SavePointAnimationPlay = 0;
             SavePoint_Animation.Play();

        }
        
        LVL_CheckPoint_TXT.text = "CHECK POINT - " + CheckPoint_Sequence.CollectPoint + "/" + CheckPoint_Sequence.Total_CheckPoint;
        Time_TXT.text = "TIME  -  " + minutes.ToString("00") + ":" + seconds.ToString("00");
		LVL_NO_TXT.text = "LEVEL - " + PlayerPrefs.GetInt("LVL_NO");
		LVLComp_Track_TXT.text = "LEVEL  " + PlayerPrefs.GetInt("LVL_NO");
        LVLCoin_TXT.text = "" + LVL_Coin;
        // The cast binds before the multiply, so 37.8 seconds left shows 37 * 2 = 74, the same
        // bonus LVL_Complete adds.
        LVLComp_Time_TXT.text = "" + (int)timeLeft * 2; 
		LVLComp_TotalCoin_TXT.text = "" + Total_LVL_Coin;

        CarReset_TXT.text = "" +PlayerPrefs.GetInt("Car_RESET_3TIME");


		// Each branch sets CHK_ALERT_OPEN, so at most one screen opens per frame, and completion
		// takes precedence over game over and time-out.
		if (CHK_ALERT_OPEN == 0 && CHK_LEVEL_Complete == 1)//If level cHK_ALERT_OPEN value = 0 and Level_complete value is 1 means open level Completed UI
		{
			CHK_ALERT_OPEN = 1;

            foreach (RCC_CarControllerV3 car in carControllers)
            {
                if (car.canControl == true)
                {
                    car.GetComponent<Rigidbody>().isKinematic = true;
                }
            }

            PlayerPrefs.SetInt("CAR_SOUND", 1);
             StartCoroutine(LVL_Complete());
		}
		
		if (CHK_ALERT_OPEN == 0 && CHK_GameOver == 1)
		{
			CHK_ALERT_OPEN = 1;
            foreach (RCC_CarControllerV3 car in carControllers)
            {
                if (car.canControl == true)
                {
                    car.GetComponent<Rigidbody>().isKinematic = true;
                }
            }
            PlayerPrefs.SetInt("CAR_SOUND", 1);
            StartCoroutine(GameOver());
		}

		// Time-out also raises CHK_GameOver, so the final check in GameOver treats it like any
		// other loss.
		if (CHK_ALERT_OPEN == 0 && timeLeft <= 0.0f)
		{
			CHK_ALERT_OPEN = 1;
			CHK_GameOver = 1;

            foreach (RCC_CarControllerV3 car in carControllers)
            {
                if (car.canControl == true)
                {
                    car.GetComponent<Rigidbody>().isKinematic = true;
                }
            }
           StartCoroutine(GameOver());
		}
		
	}

	/// <summary>
	/// Pauses by muting audio, stopping the timer through CHK_ALERT_OPEN and freezing the player
	/// car's physics; Time.timeScale stays at 1.
	/// </summary>
	public void BT_Pause()
	{
        BT_Sound();

        AudioListener.volume = 0.0f;
        CHK_ALERT_OPEN = 1;
        foreach (RCC_CarControllerV3 car in carControllers)
        {
            if (car.canControl == true)
            {
                car.GetComponent<Rigidbody>().isKinematic = true;
            }
        }
        Pause_Can.enabled = true;
	}

	/// <summary>
	/// Reverses BT_Pause, releasing the player car's rigidbody and restarting the timer.
	/// </summary>
	public void BT_Resume(){
        AudioListener.volume = 1.0f;
        BT_Sound();
        
        CHK_ALERT_OPEN = 0;
        foreach (RCC_CarControllerV3 car in carControllers)
        {
            if (car.canControl == true)
            {
                car.GetComponent<Rigidbody>().isKinematic = false;
            }
        }
        Pause_Can.enabled = false;
	}

	/// <summary>
	/// Reloads through Loading without setting CHK_HOME, which Loading_Script clears after each
	/// use, so the play scene loads again.
	/// </summary>
	public void BT_Restart(){

        BT_Sound();
        Time.timeScale = 1.0f;
        Application.LoadLevel("Loading");

	}
	/*------------HOME------------------------------------*/
	public void BT_Home(){
		
        BT_Sound();
        Time.timeScale = 1.0f;
        PlayerPrefs.SetInt("CHK_HOME", 1);
        EasyMobile.AdManager.ShowBannerAd(EasyMobile.BannerAdPosition.Bottom, EasyMobile.BannerAdSize.Banner);
        Application.LoadLevel("Loading");

	}

	/*-----------NEXT-------------------------------*/
	public void BT_Next()
    {
        BT_Sound();

        if (PlayerPrefs.GetInt("RATE_CLICK") == 0 && PlayerPrefs.GetInt("RATE_ALERT_OPEN")>=3)
        {
            // Resetting the counter brings the prompt back after another three completions.
            PlayerPrefs.SetInt("RATE_ALERT_OPEN", 0);
            BT_RateUS_Open();
        }
        else if (PlayerPrefs.GetFloat("CAR_2_BUY") == 0 && PlayerPrefs.GetInt("CURRENT_GOLD") >= 3000 && PlayerPrefs.GetInt("CarInfo_1") == 0)
        {
            // The CarInfo flags keep each notice to a single showing.
            PlayerPrefs.SetInt("CarInfo_1", 1);
            NewCar_Can.enabled = true;
        }
        else if (PlayerPrefs.GetFloat("CAR_3_BUY") == 0 && PlayerPrefs.GetInt("CURRENT_GOLD") >= 5000 && PlayerPrefs.GetInt("CarInfo_2") == 0)
        {
            PlayerPrefs.SetInt("CarInfo_2", 1);
            NewCar_Can.enabled = true;
        }
        else
        {
            if (PlayerPrefs.GetInt("LVL_NO") == 10)
            {
                PlayerPrefs.SetInt("CHK_HOME", 1);
                Application.LoadLevel("Loading");
            }
            else
            {
                PlayerPrefs.SetInt("LVL_NO", PlayerPrefs.GetInt("LVL_NO") + 1);
                Application.LoadLevel("Loading");
            }
        }
    }



  /// <summary>
  /// Paced result sequence: sound at once, the complete screen 0.1 s later, the ad and reward after
  /// another 0.5 s, and audio muted 3 s after that.
  /// </summary>
  IEnumerator  LVL_Complete()
	{
        GameObject go = GameObject.Find("SOUND");
        if (go)
        {
            go.GetComponent<Sound_Manager>().LVL_Complete_Sound();
            go.GetComponent<Sound_Manager>().BG_Sound.volume = 0;
            go.GetComponent<Sound_Manager>().Playarea_BG.volume = 0;
        }
        

        yield return new WaitForSeconds(0.1f);

        PlayArea_Can.enabled = false;
		LVL_Complete_Can.enabled = true;
        Star_Effect.Play();

        yield return new WaitForSeconds(0.5f);
       
        EasyMobile.AdManager.ShowInterstitialAd();

		// The reward is level coins plus twice the whole seconds left: 400 coins with 37.8 s left
		// gives 400 + 74 = 474, added to CURRENT_GOLD.
		Total_LVL_Coin = LVL_Coin + (int)timeLeft * 2;//Task Completion time * 2 + Coin;
		//PlayerPref
		PlayerPrefs.SetInt("CURRENT_GOLD", PlayerPrefs.GetInt("CURRENT_GOLD") + Total_LVL_Coin);//Current_Gold = Current_Gold + total Level coin

		// Progress advances only from the furthest level: finishing level 3 with LVL_COMPLETED 3
		// makes it 4, while replaying level 2 leaves it.
		if (PlayerPrefs.GetInt("LVL_NO") >= PlayerPrefs.GetInt("LVL_COMPLETED"))
		{
			PlayerPrefs.SetInt("LVL_COMPLETED", PlayerPrefs.GetInt("LVL_COMPLETED") + 1);
		}

        // Counts completions for the rating prompt in BT_Next.
        PlayerPrefs.SetInt("RATE_ALERT_OPEN", PlayerPrefs.GetInt("RATE_ALERT_OPEN") + 1);

        yield return new WaitForSeconds(3.0f);

        AudioListener.volume = 0.0f;

    }

  IEnumerator GameOver()
	{
        GameObject go = GameObject.Find("SOUND");
        if (go)
        {
            go.GetComponent<Sound_Manager>().GameOver_Sound();
            
            go.GetComponent<Sound_Manager>().BG_Sound.volume = 0;
            go.GetComponent<Sound_Manager>().Playarea_BG.volume = 0;
        }
        
        yield return new WaitForSeconds(0.2f);

        LVL_Failed_Can.enabled = true;

        yield return new WaitForSeconds(0.5f);

        EasyMobile.AdManager.ShowInterstitialAd();

        yield return new WaitForSeconds(2.0f);

        // Watch_Video_Continue_Car clears CHK_GameOver during the wait, so a continued run keeps
        // its sound.
        if (CHK_GameOver == 1)
        {
            AudioListener.volume = 0.0f;
        }

    }

    /// <summary>
    /// LVL_Complete already added Total_LVL_Coin once; this adds it again and doubles the shown
    /// total, so 474 gives 474 more gold and shows 948. Disabling the button limits it to one use.
    /// </summary>
    public void BT_DoubleCash()
    {
        PlayerPrefs.SetInt("CURRENT_GOLD", PlayerPrefs.GetInt("CURRENT_GOLD") + Total_LVL_Coin);
        Total_LVL_Coin = Total_LVL_Coin * 2;
        DoubleCash_BT.interactable = false;
        DoubleCash_BT.GetComponent<Scale_Animation>().enabled = false;
    }

    /*-------------CAR RESET 3 Times-------------*/
    public void RESET_CAR()
    {

        // Only a player car moving slower than 5 can be reset, and each reset spends one from the
        // stored count. Asking with none left while slow ends the run, and a faster car ignores
        // the press.
        foreach (RCC_CarControllerV3 restCar in carControllers)
        {
            if (restCar.canControl == true )
            {
                if (PlayerPrefs.GetInt("Car_RESET_3TIME") > 0 && restCar.speed < 5)
                {
                    PlayerPrefs.SetInt("Car_RESET_3TIME", PlayerPrefs.GetInt("Car_RESET_3TIME") - 1);
                    BT_Sound();
                    restCar.ResetCar_USER();
                    GameObject go = GameObject.Find("Gear");
                    if (go)
                    {
                        go.GetComponent<RCC_UIDashboardButton>().Default_Gear_On_Reset();
                    }
                }
                else if ((PlayerPrefs.GetInt("Car_RESET_3TIME") <= 0) && (restCar.speed < 5))
                {
                    CHK_GameOver = 1;
                }
            }
        }
    }

    /// <summary>
    /// Revives a failed run and gives the car a single hit. A clock at 30 s or less rises to 60, so
    /// 12 becomes 60 while 45 stays. The car is reset, and the button is then disabled.
    /// </summary>
    public void Watch_Video_Continue_Car()
    {
        BT_Sound();

        LVL_Failed_Can.enabled = false;
        CHK_ALERT_OPEN = 0;
        CHK_GameOver = 0;
        Hit_count = 1;

        AudioListener.volume = 1.0f;
        PlayerPrefs.SetInt("CAR_SOUND", PlayerPrefs.GetInt("SOUND"));//Car Sound default ON
        if (PlayerPrefs.GetInt("MUSIC") == 0)
        {
            GameObject go = GameObject.Find("SOUND");
            if (go)
            {
                go.GetComponent<Sound_Manager>().PlayareaBG_Sound();
            }
        }

        if (timeLeft <= 30.0f)
        {
            timeLeft = 60.0f;
        }

        foreach (RCC_CarControllerV3 restCar in carControllers)
        {
            if (restCar.canControl == true)
            {
                restCar.ResetCar_USER();
            }
        }

        GameObject go1 = GameObject.Find("Gear");
        if (go1)
        {
            go1.GetComponent<RCC_UIDashboardButton>().Default_Gear_On_Reset();
        }
        WatchVideo_BT.interactable = false;
        WatchVideo_BT.GetComponent<Scale_Animation>().enabled = false;
    }

   
    void BT_RateUS_Open()
    {
        BT_Alert_Sound();
        RateUS_Can.enabled = true;
    }
    public void BT_RateUS_YES()
    {
        BT_Sound();
        RateUS_Can.enabled = false;
        GameObject go = GameObject.Find("SOUND");
        if (go)
        {
            go.GetComponent<RateUS_Share>().User_RateUS_Click();
        }
    }
    public void BT_RateUS_Later()
    {
        BT_Sound();
        RateUS_Can.enabled = false;
    }
    /// <summary>
    /// RATE_CLICK 1 stops BT_Next from offering the prompt again.
    /// </summary>
    public void BT_RateUS_Never()
    {
        BT_Sound();
        RateUS_Can.enabled = false;
        PlayerPrefs.SetInt("RATE_CLICK", 1);
    }

    void BT_Sound()
    {
        GameObject go = GameObject.Find("SOUND");
        if (go)
        {
            go.GetComponent<Sound_Manager>().BT_CLICK_Sound();
        }
    }

    void BT_Alert_Sound()
    {
        GameObject go = GameObject.Find("SOUND");
        if (go)
        {
            go.GetComponent<Sound_Manager>().Alert_Open_Sound();
        }
    }

    /// <summary>
    /// Selects car 2 if it is not bought, else car 3 if that is not bought, then returns home
    /// through Loading; with both bought the selection stays as it was.
    /// </summary>
    public void BT_NewCarUnlocked_OK()
    {
        BT_Sound();
        if (PlayerPrefs.GetFloat("CAR_2_BUY") == 0)
        {
            PlayerPrefs.SetInt("Selected_Car", 2);
        }
        else if (PlayerPrefs.GetFloat("CAR_3_BUY") == 0)
        {
            PlayerPrefs.SetInt("Selected_Car", 3);
        }
        PlayerPrefs.SetInt("NEWCAR_CLICK", 1);
        PlayerPrefs.SetInt("CHK_HOME", 1);
        Application.LoadLevel("Loading");
    }
}
