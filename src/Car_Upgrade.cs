/*
 * Runs the garage screen: each frame Update reads the saved PlayerPrefs values, shows the car
 * picked by Car_Index with its upgrade levels, prices and gold, and enables or disables buttons to
 * match. The public BT_ handlers change PlayerPrefs (gold, upgrade levels, stats, purchase and
 * color flags, control scheme) or Car_Index, and Update redraws from those values on the next
 * frame. Start must run first: on a fresh install it seeds the default keys, then it loads the
 * selected car and control scheme. All three cars share the same CAR_1_ stat and level keys, which
 * Car_Upgrade_Check copies into the car controller.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CAR_UPGRADE : MonoBehaviour {

	/// <summary>
	/// Index 0 is engine, 1 speed, 2 brake; BUY_TXT_Value and Upgrade_BT use the same order.
	/// </summary>
	public UnityEngine.UI.Image[] Fill_Bar;
	public UnityEngine.UI.Text[] Fill_Value;
	/// <summary>
	/// Static, so it is shared by all instances and kept across scene loads; Start reloads it from
	/// Selected_Car, and the Next/Prev handlers keep it in 1..3.
	/// </summary>
	public static int Car_Index  = 1;

	public UnityEngine.UI.Text[] BUY_TXT_Value;

	/// <summary>
	/// Price tags for the six colors, index i for CAR_1_COLOR_TEXTURE_(i+1); a tag is hidden once
	/// its color is owned.
	/// </summary>
	public GameObject[] ColorPrice_Value;

	public UnityEngine.UI.Text Coin_TXT;
	public UnityEngine.UI.Text Coin_TXT2;
	/// <summary>
	/// Cost of the next level of each stat, recomputed every Update and read by the BT_Upgrade_
	/// handlers.
	/// </summary>
	float Engine_Val,Speed_Val,Brake_Val;
	/// <summary>
	/// Price added per level; Start overwrites these initial values with 20, 25 and 30.
	/// </summary>
	float Price_engine = 25f,Price_speed = 25f,Price_brake = 25f;
		
	public UnityEngine.UI.RawImage Control_BT;
	public UnityEngine.UI.RawImage Control_BT2;
	public  Texture[] Control_IMG;

	public UnityEngine.UI.Button FreeCoin_BT;
	public UnityEngine.UI.Button[] Upgrade_BT;

	public GameObject[] Car_Object;
	/// <summary>
	/// Set by Update only while car 2 or 3 is shown and unbought; BT_BUYCAR compares gold against
	/// it.
	/// </summary>
	int Car_Price;
	public UnityEngine.UI.Text CarPrice_TXT;
	public GameObject CarBuy_Obj;
	public UnityEngine.UI.Button BT_NEXT;
	public UnityEngine.UI.RawImage Car_Info;
	public UnityEngine.Texture[] Car_Info_Img;
	void Start () {

		Price_engine = 20f;
		Price_speed = 25f;
		Price_brake = 30f;

		// GetInt returns 0 for a missing key, so this block runs once on a fresh install and then
		// marks itself done by storing 100.
		if (PlayerPrefs.GetInt ("FIRST_TIME_VALUES") == 0) {
		
			PlayerPrefs.SetInt ("CAR_1_ENGINE", 4000);
			PlayerPrefs.SetInt ("CAR_1_ENGINE_MIN", 4000);
			PlayerPrefs.SetInt ("CAR_1_ENGINE_MAX", 6000);
			PlayerPrefs.SetFloat ("CAR_1_ENGINE_SLOT", 0);

			PlayerPrefs.SetInt ("CAR_1_SPEED", 160);
			PlayerPrefs.SetInt ("CAR_1_SPEED_MIN", 160);
			PlayerPrefs.SetInt ("CAR_1_SPEED_MAX", 250);
			PlayerPrefs.SetFloat ("CAR_1_SPEED_SLOT", 0);

			PlayerPrefs.SetInt ("CAR_1_BRAKE", 3000);
			PlayerPrefs.SetInt ("CAR_1_BRAKE_MIN", 3000);
			PlayerPrefs.SetInt ("CAR_1_BRAKE_MAX", 9000);
			PlayerPrefs.SetFloat ("CAR_1_BRAKE_SLOT", 0);

			PlayerPrefs.SetInt ("CAR_1_COLOR_TEXTURE_1", 1);
			PlayerPrefs.SetInt ("CAR_1_COLOR_TEXTURE_2", 0);	
			PlayerPrefs.SetInt ("CAR_1_COLOR_TEXTURE_3", 0);	
			PlayerPrefs.SetInt ("CAR_1_COLOR_TEXTURE_4", 0);	
			PlayerPrefs.SetInt ("CAR_1_COLOR_TEXTURE_5", 0);	
			PlayerPrefs.SetInt ("CAR_1_COLOR_TEXTURE_6", 0);
			// Car 1 has no buy flag; Update always treats it as owned.
			PlayerPrefs.SetFloat ("CAR_2_BUY", 0);
			PlayerPrefs.SetFloat ("CAR_3_BUY", 0);

			PlayerPrefs.SetInt ("CAR_COLOR", 1);

			PlayerPrefs.SetInt ("CONTROL_NO", 3);

			PlayerPrefs.SetInt ("Selected_Car", 1);

			PlayerPrefs.SetInt ("FIRST_TIME_VALUES", 100);
			
		}
		
		// Guards against a stored 0, which would match none of the three cars.
		if (PlayerPrefs.GetInt ("Selected_Car") ==0) {

			PlayerPrefs.SetInt ("Selected_Car",1);
		}
		

		Car_Index = PlayerPrefs.GetInt ("Selected_Car");

		// CONTROL_NO is stored as 1..3 and ChangeController takes 0..2, so this re-applies the
		// saved scheme: 3 gives index 2, which stores 3 again and shows Control_IMG[2]. A missing
		// key gives -1, which matches no case.
		ChangeController (PlayerPrefs.GetInt ("CONTROL_NO") - 1);

	}
	void Update () {

	

		// Each price grows linearly with the level: engine at level 4 costs 220 + 20*4 = 300,
		// speed at 6 costs 250 + 25*6 = 400, brake at 5 costs 230 + 30*5 = 380. The levels are
		// read before the seeding below, so a seed written this frame reaches the prices on the
		// next frame.
		Engine_Val = 220 + (Price_engine * PlayerPrefs.GetFloat ("CAR_1_ENGINE_SLOT"));
		Speed_Val = 250 + (Price_speed * PlayerPrefs.GetFloat ("CAR_1_SPEED_SLOT"));
		Brake_Val = 230 + (Price_brake * PlayerPrefs.GetFloat ("CAR_1_BRAKE_SLOT"));

	
		BUY_TXT_Value [0].text = "" + Engine_Val + " $";
		BUY_TXT_Value [1].text = "" + Speed_Val + " $";
		BUY_TXT_Value [2].text = "" + Brake_Val + " $";

		// While no upgrade slots are set (first start or after Reset_Upgrade), the car shown gives
		// the three SLOT keys their starting values; from then on upgrades bought raise them.
		if (Car_Index ==1 ) {

			// Car_Object holds one model per car at index Car_Index - 1; exactly one is shown.
			Car_Object [0].SetActive (true);
			Car_Object [1].SetActive (false);
			Car_Object [2].SetActive (false);

			if (PlayerPrefs.GetFloat ("CAR_1_ENGINE_SLOT") == 0) {
				PlayerPrefs.SetFloat ("CAR_1_ENGINE_SLOT", 4);
				PlayerPrefs.SetFloat ("CAR_1_SPEED_SLOT", 6);
				PlayerPrefs.SetFloat ("CAR_1_BRAKE_SLOT", 5);
			}

			Car_Info.texture = Car_Info_Img [0];

			// Car 1 is always owned, so the buy panel is hidden and Next is allowed.
			CarBuy_Obj.SetActive (false);
			BT_NEXT.interactable = true;
		}
		if (Car_Index ==2 ) {

			Car_Object [0].SetActive (false);
			Car_Object [1].SetActive (true);
			Car_Object [2].SetActive (false);

			if (PlayerPrefs.GetFloat ("CAR_1_ENGINE_SLOT") == 0) {
				PlayerPrefs.SetFloat ("CAR_1_ENGINE_SLOT", 6);
				PlayerPrefs.SetFloat ("CAR_1_SPEED_SLOT", 6);
				PlayerPrefs.SetFloat ("CAR_1_BRAKE_SLOT", 7);
			}

			Car_Info.texture = Car_Info_Img [1];

			// An unbought car shows the buy panel with its price and disables Next, so the player
			// cannot move past a locked car until it is bought.
			if (PlayerPrefs.GetFloat ("CAR_2_BUY") == 0) {

				CarBuy_Obj.SetActive (true);
				CarPrice_TXT.text = "3000 $";
				Car_Price = 3000;
				BT_NEXT.interactable = false;

			} else {

				CarBuy_Obj.SetActive (false);
				BT_NEXT.interactable = true;
			}
		}

		if (Car_Index ==3 ) {

			Car_Object [0].SetActive (false);
			Car_Object [1].SetActive (false);
			Car_Object [2].SetActive (true);
				
			if (PlayerPrefs.GetFloat ("CAR_1_ENGINE_SLOT") == 0) {
				PlayerPrefs.SetFloat ("CAR_1_ENGINE_SLOT", 8);
				PlayerPrefs.SetFloat ("CAR_1_SPEED_SLOT", 9);
				PlayerPrefs.SetFloat ("CAR_1_BRAKE_SLOT", 9);
			}

			Car_Info.texture = Car_Info_Img [2];

			if (PlayerPrefs.GetFloat ("CAR_3_BUY") == 0) {

				CarBuy_Obj.SetActive (true);
				CarPrice_TXT.text = "5000 $";
								Car_Price = 5000;
				BT_NEXT.interactable = false;
				
			}else{
				
				CarBuy_Obj.SetActive (false);
				BT_NEXT.interactable = true;
			}
		}

			// Levels run 0..10, so the fill is level / 10; level 4 gives 0.4 and "4/10".
			Fill_Bar [0].fillAmount = PlayerPrefs.GetFloat ("CAR_1_ENGINE_SLOT") / 10;
			Fill_Value [0].text = "" + PlayerPrefs.GetFloat ("CAR_1_ENGINE_SLOT") + "/10";
		
			Fill_Bar [1].fillAmount = PlayerPrefs.GetFloat ("CAR_1_SPEED_SLOT") / 10;
			Fill_Value [1].text = "" + PlayerPrefs.GetFloat ("CAR_1_SPEED_SLOT") + "/10";
		
			Fill_Bar [2].fillAmount = PlayerPrefs.GetFloat ("CAR_1_BRAKE_SLOT") / 10;
			Fill_Value [2].text = "" + PlayerPrefs.GetFloat ("CAR_1_BRAKE_SLOT") + "/10";


			Coin_TXT.text = "" + PlayerPrefs.GetInt("CURRENT_GOLD");
			Coin_TXT2.text = "" + PlayerPrefs.GetInt ("CURRENT_GOLD");


			// These checks only hide tags; Reset_Upgrade is what shows them again.
			if (PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_1") == 1) {
		
				ColorPrice_Value [0].SetActive (false);
		}

			if (PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_2") == 1) {
		
				ColorPrice_Value [1].SetActive (false);
		}

			if (PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_3") == 1) {
		
				ColorPrice_Value [2].SetActive (false);
		}

			if (PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_4") == 1) {
		
				ColorPrice_Value [3].SetActive (false);
		}
			if (PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_5") == 1) {
		
				ColorPrice_Value [4].SetActive (false);
		}
			if (PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_6") == 1) {
		
				ColorPrice_Value [5].SetActive (false);
		}
			// Ten is the cap: the button turns off at 10 and back on if a reset lowers the level.
			if (PlayerPrefs.GetFloat ("CAR_1_ENGINE_SLOT") >= 10) {
		
				Upgrade_BT [0].interactable = false;
		}else{
				Upgrade_BT [0].interactable = true;
			
		}
			if (PlayerPrefs.GetFloat ("CAR_1_SPEED_SLOT") >= 10) {
		
				Upgrade_BT [1].interactable = false;
		}else{
				Upgrade_BT [1].interactable = true;
		}

			if (PlayerPrefs.GetFloat ("CAR_1_BRAKE_SLOT") >= 10) {

				Upgrade_BT [2].interactable = false;
		}
			else{
				Upgrade_BT [2].interactable = true;
		}
	}

	/// <summary>
	/// Stops at car 3; the new index is saved so the choice persists, and Update switches the model
	/// on the next frame.
	/// </summary>
	public void BT_Car_Next(){
		
		if (Car_Index < 3) {
			
			BT_Sound ();
			Car_Index++;
			PlayerPrefs.SetInt ("Selected_Car", Car_Index);
		} else {
			return;	
		}
	}
	
	/// <summary>
	/// Mirrors BT_Car_Next, stopping at car 1.
	/// </summary>
	public void BT_Car_Prev(){
		if (Car_Index > 1) {
			
			BT_Sound ();
			Car_Index--;
			PlayerPrefs.SetInt ("Selected_Car", Car_Index);
		} else {
			return;	
		}
	}

	/// <summary>
	/// Relies on Car_Price as set by Update for the car on screen. Any failed condition, too little
	/// gold or the car already owned, opens the not-enough alert through the Splash component on
	/// the object named "Main Camera"; for car 1 nothing happens.
	/// </summary>
	public void BT_BUYCAR(){

		if (Car_Index == 2) {
			
			if (PlayerPrefs.GetInt ("CURRENT_GOLD") >= Car_Price && PlayerPrefs.GetFloat ("CAR_2_BUY") == 0) {
		
				PlayerPrefs.SetInt ("CURRENT_GOLD", PlayerPrefs.GetInt ("CURRENT_GOLD") - Car_Price);
				PlayerPrefs.SetFloat ("CAR_2_BUY",1);
				BT_BuySound ();

			} else {
				
				GameObject alert_Open1 = GameObject.Find ("Main Camera");
				if (alert_Open1) {
					alert_Open1.GetComponent<Splash> ().BT_NotEnough_Open ();
				}

			}
		}
		
		if (Car_Index == 3) {
			
			
			if (PlayerPrefs.GetInt ("CURRENT_GOLD") >= Car_Price && PlayerPrefs.GetFloat ("CAR_3_BUY") == 0) {
				
				PlayerPrefs.SetInt ("CURRENT_GOLD", PlayerPrefs.GetInt ("CURRENT_GOLD") - Car_Price);
				PlayerPrefs.SetFloat ("CAR_3_BUY",1);
				BT_BuySound ();
				
			} else {

				GameObject alert_Open1 = GameObject.Find ("Main Camera");
				if (alert_Open1) {
					alert_Open1.GetComponent<Splash> ().BT_NotEnough_Open ();
				}

			}
		}
	}

	
	/// <summary>
	/// StartCoroutine runs Coin_WaitDelay up to its first yield at once, so the button is already
	/// disabled when the 500 gold is added; it re-enables after 2.5 seconds of scaled time.
	/// </summary>
	public void BT_FreeCoin(){

	
		StartCoroutine (Coin_WaitDelay ());
		PlayerPrefs.SetInt ("CURRENT_GOLD", PlayerPrefs.GetInt ("CURRENT_GOLD") + 500);
	}
	
	IEnumerator Coin_WaitDelay (){
		
		FreeCoin_BT.interactable = false;
		yield return new WaitForSeconds (2.5f);
		FreeCoin_BT.interactable = true;
	}
	
	/// <summary>
	/// Pays the price from the last Update (cast to int), adds a tenth of the MAX-MIN range using
	/// integer division, and raises the level by one. With first-run keys the step is
	/// (6000-4000)/10 = 200; after Reset_Upgrade it is (6000-3000)/10 = 300. At level 10 the click
	/// only plays the sound; with too little gold the alert opens.
	/// </summary>
	public void BT_Upgrade_Engine(){

		BT_Sound ();
		if (PlayerPrefs.GetInt ("CURRENT_GOLD") >= Engine_Val && PlayerPrefs.GetFloat ("CAR_1_ENGINE_SLOT") < 10) {
		
			PlayerPrefs.SetInt ("CURRENT_GOLD", PlayerPrefs.GetInt ("CURRENT_GOLD") - (int)Engine_Val);
			PlayerPrefs.SetInt ("CAR_1_ENGINE", PlayerPrefs.GetInt ("CAR_1_ENGINE") + ((PlayerPrefs.GetInt ("CAR_1_ENGINE_MAX") - PlayerPrefs.GetInt ("CAR_1_ENGINE_MIN")) / 10));
			PlayerPrefs.SetFloat ("CAR_1_ENGINE_SLOT", PlayerPrefs.GetFloat ("CAR_1_ENGINE_SLOT") + 1);
			Debug.Log ("Engine....." + PlayerPrefs.GetInt ("CAR_1_ENGINE"));
			BT_BuySound ();
		
		} else if (PlayerPrefs.GetFloat ("CAR_1_ENGINE_SLOT") < 10) {
			
			GameObject alert_Open1 = GameObject.Find ("Main Camera");
			if (alert_Open1) {
				alert_Open1.GetComponent<Splash> ().BT_NotEnough_Open ();
			}

		} 
		
	}
	
	/// <summary>
	/// Same flow as the engine; the speed step is (250-160)/10 = 9 with first-run keys and
	/// (250-100)/10 = 15 after a reset.
	/// </summary>
	public void BT_Upgrade_Speed(){

		BT_Sound ();
		if (PlayerPrefs.GetInt ("CURRENT_GOLD") >= Speed_Val && PlayerPrefs.GetFloat ("CAR_1_SPEED_SLOT") < 10) {
		
			PlayerPrefs.SetInt ("CURRENT_GOLD", PlayerPrefs.GetInt ("CURRENT_GOLD") - (int)Speed_Val);
			PlayerPrefs.SetInt ("CAR_1_SPEED", PlayerPrefs.GetInt ("CAR_1_SPEED") + ((PlayerPrefs.GetInt ("CAR_1_SPEED_MAX") - PlayerPrefs.GetInt ("CAR_1_SPEED_MIN")) / 10));
			PlayerPrefs.SetFloat ("CAR_1_SPEED_SLOT", PlayerPrefs.GetFloat ("CAR_1_SPEED_SLOT") + 1);
			Debug.Log ("Speed....." + PlayerPrefs.GetInt ("CAR_1_SPEED"));
			BT_BuySound ();
		
		}  else if (PlayerPrefs.GetFloat ("CAR_1_SPEED_SLOT") < 10) {
			
			GameObject alert_Open1 = GameObject.Find ("Main Camera");
			if (alert_Open1) {
				alert_Open1.GetComponent<Splash> ().BT_NotEnough_Open ();
			}

		} 
		
	}
	
	/// <summary>
	/// Same flow; the brake step is (9000-3000)/10 = 600 with first-run keys and (9000-2500)/10 =
	/// 650 after a reset.
	/// </summary>
	public void BT_Upgrade_Brake(){

		BT_Sound ();
		if (PlayerPrefs.GetInt ("CURRENT_GOLD") >= Brake_Val && PlayerPrefs.GetFloat ("CAR_1_BRAKE_SLOT") < 10) {
		
			PlayerPrefs.SetInt ("CURRENT_GOLD", PlayerPrefs.GetInt ("CURRENT_GOLD") - (int)Brake_Val);
			PlayerPrefs.SetInt ("CAR_1_BRAKE", PlayerPrefs.GetInt ("CAR_1_BRAKE") + ((PlayerPrefs.GetInt ("CAR_1_BRAKE_MAX") - PlayerPrefs.GetInt ("CAR_1_BRAKE_MIN")) / 10));
			PlayerPrefs.SetFloat ("CAR_1_BRAKE_SLOT", PlayerPrefs.GetFloat ("CAR_1_BRAKE_SLOT") + 1);
			Debug.Log ("Brake....." + PlayerPrefs.GetInt ("CAR_1_BRAKE"));
			BT_BuySound ();
		
		} else if (PlayerPrefs.GetFloat ("CAR_1_BRAKE_SLOT") < 10) {
			
			GameObject alert_Open1 = GameObject.Find ("Main Camera");
			if (alert_Open1) {
				alert_Open1.GetComponent<Splash> ().BT_NotEnough_Open ();
			}

		} 
		
	}

	/// <summary>
	/// Color 1 costs nothing; this just marks it owned.
	/// </summary>
	public void BT_Color_1(){

		BT_Sound ();
		PlayerPrefs.SetInt ("CAR_1_COLOR_TEXTURE_1", 1);
		
	}
	
	/// <summary>
	/// Colors 2 to 6 cost 250, 500, 750, 1000 and 1250 gold. An owned color neither charges nor
	/// alerts, so clicking it again only plays the click sound.
	/// </summary>
	public void BT_Color_2(){
		
		BT_Sound ();
		if (PlayerPrefs.GetInt ("CURRENT_GOLD") >= 250 && PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_2") == 0) {
			
			PlayerPrefs.SetInt ("CURRENT_GOLD", PlayerPrefs.GetInt ("CURRENT_GOLD") - 250);
			PlayerPrefs.SetInt ("CAR_1_COLOR_TEXTURE_2", 1);
			BT_BuySound ();
			
		} else if(PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_2") == 0) {
			
			GameObject alert_Open1 = GameObject.Find ("Main Camera");
			if (alert_Open1) {
				alert_Open1.GetComponent<Splash> ().BT_NotEnough_Open ();
			}
			
		}
		
	}
	
	public void BT_Color_3(){
		
		BT_Sound ();
		if (PlayerPrefs.GetInt ("CURRENT_GOLD") >= 500 && PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_3") == 0) {
			
			PlayerPrefs.SetInt ("CURRENT_GOLD", PlayerPrefs.GetInt ("CURRENT_GOLD") - 500);
			PlayerPrefs.SetInt ("CAR_1_COLOR_TEXTURE_3", 1);
			BT_BuySound ();
			
		} else if (PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_3") == 0) {
			
			GameObject alert_Open1 = GameObject.Find ("Main Camera");
			if (alert_Open1) {
				alert_Open1.GetComponent<Splash> ().BT_NotEnough_Open ();
			}
			
		}
		
	}
	
	public void BT_Color_4(){
		
		BT_Sound ();
		if (PlayerPrefs.GetInt ("CURRENT_GOLD") >= 750 && PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_4") == 0) {
			
			PlayerPrefs.SetInt ("CURRENT_GOLD", PlayerPrefs.GetInt ("CURRENT_GOLD") - 750);
			PlayerPrefs.SetInt ("CAR_1_COLOR_TEXTURE_4", 1);
			BT_BuySound ();
			
		} else if (PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_4") == 0) {
			
			GameObject alert_Open1 = GameObject.Find ("Main Camera");
			if (alert_Open1) {
				alert_Open1.GetComponent<Splash> ().BT_NotEnough_Open ();
			}
			
		}
		
	}
	
	public void BT_Color_5(){
		
		BT_Sound ();
		if (PlayerPrefs.GetInt ("CURRENT_GOLD") >= 1000 && PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_5") == 0) {
			
			PlayerPrefs.SetInt ("CURRENT_GOLD", PlayerPrefs.GetInt ("CURRENT_GOLD") - 1000);
			PlayerPrefs.SetInt ("CAR_1_COLOR_TEXTURE_5", 1);
			BT_BuySound ();
			
		} else if (PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_5") == 0) {
			
			GameObject alert_Open1 = GameObject.Find ("Main Camera");
			if (alert_Open1) {
				alert_Open1.GetComponent<Splash> ().BT_NotEnough_Open ();
			}	

		}
		
	}
	
	public void BT_Color_6(){
		
		BT_Sound ();
		if (PlayerPrefs.GetInt ("CURRENT_GOLD") >= 1250 && PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_6") == 0) {
			
			PlayerPrefs.SetInt ("CURRENT_GOLD", PlayerPrefs.GetInt ("CURRENT_GOLD") - 1250);
			PlayerPrefs.SetInt ("CAR_1_COLOR_TEXTURE_6", 1);
			BT_BuySound ();
		} else if (PlayerPrefs.GetInt ("CAR_1_COLOR_TEXTURE_6") == 0) {
			
			GameObject alert_Open1 = GameObject.Find ("Main Camera");
			if (alert_Open1) {
				alert_Open1.GetComponent<Splash> ().BT_NotEnough_Open ();
			}	
		}
		
	}
	
	/// <summary>
	/// Restores stats, levels and colors but leaves gold, car purchases, the selected car and the
	/// control scheme as they are. Its baselines (engine 3000, speed 100, brake 2500) differ from
	/// the first-run values in Start. Setting every level to 0 lets the next Update seed levels for
	/// the car on screen.
	/// </summary>
	public void Reset_Upgrade(){

		PlayerPrefs.SetInt ("CAR_1_ENGINE", 3000);
		PlayerPrefs.SetInt ("CAR_1_ENGINE_MIN", 3000);
		PlayerPrefs.SetInt ("CAR_1_ENGINE_MAX", 6000);
		PlayerPrefs.SetFloat ("CAR_1_ENGINE_SLOT", 0);
	
		PlayerPrefs.SetInt ("CAR_1_SPEED", 100);
		PlayerPrefs.SetInt ("CAR_1_SPEED_MIN", 100);
		PlayerPrefs.SetInt ("CAR_1_SPEED_MAX", 250);
		PlayerPrefs.SetFloat ("CAR_1_SPEED_SLOT", 0);

		PlayerPrefs.SetInt ("CAR_1_BRAKE", 2500);
		PlayerPrefs.SetInt ("CAR_1_BRAKE_MIN", 2500);
		PlayerPrefs.SetInt ("CAR_1_BRAKE_MAX", 9000);
		PlayerPrefs.SetFloat ("CAR_1_BRAKE_SLOT", 0);

		PlayerPrefs.SetInt ("CAR_1_COLOR_TEXTURE_1", 1);
		PlayerPrefs.SetInt ("CAR_1_COLOR_TEXTURE_2", 0);	
		PlayerPrefs.SetInt ("CAR_1_COLOR_TEXTURE_3", 0);	
		PlayerPrefs.SetInt ("CAR_1_COLOR_TEXTURE_4", 0);	
		PlayerPrefs.SetInt ("CAR_1_COLOR_TEXTURE_5", 0);	
		PlayerPrefs.SetInt ("CAR_1_COLOR_TEXTURE_6", 0);	

		PlayerPrefs.SetInt ("CAR_COLOR", 1);

		// Tag 0 stays hidden because color 1 remains owned.
		ColorPrice_Value [1].SetActive (true);
		ColorPrice_Value [2].SetActive (true);
		ColorPrice_Value [3].SetActive (true);
		ColorPrice_Value [4].SetActive (true);
		ColorPrice_Value [5].SetActive (true);
	}
	
	
	/// <summary>
	/// Cycles the stored scheme 1 → 2 → 3 → 1: ChangeController(n) stores n + 1, so passing the
	/// current value moves to the next one. Any other stored value lands on 1.
	/// </summary>
	public void Controll_Click(){

		BT_Sound ();
		if (PlayerPrefs.GetInt ("CONTROL_NO") == 1) {
		
			ChangeController (1);
		} else if (PlayerPrefs.GetInt ("CONTROL_NO") == 2) {
		
			ChangeController (2);
		} else {
		
			ChangeController (0);
		}
				
	}
	
	/// <summary>
	/// Maps index 0..2 to CONTROL_NO 1..3 and shows Control_IMG[index] on both control buttons; any
	/// other index changes nothing.
	/// </summary>
	void ChangeController(int index){
		switch (index) {
		case 0:
			PlayerPrefs.SetInt ("CONTROL_NO", 1);
			Control_BT.texture = Control_IMG [0];
			Control_BT2.texture = Control_IMG [0];
			break;
		case 1:
			PlayerPrefs.SetInt ("CONTROL_NO", 2);
			Control_BT.texture = Control_IMG [1];
			Control_BT2.texture = Control_IMG [1];
			break;
		case 2:
			PlayerPrefs.SetInt ("CONTROL_NO", 3);
			Control_BT.texture = Control_IMG [2];
			Control_BT2.texture = Control_IMG [2];
			break;
		}
	}
	
	/// <summary>
	/// Looks up the object named "SOUND" on every call and skips the sound when it is absent.
	/// </summary>
	void BT_Sound(){
		
		GameObject player_Sound = GameObject.Find ("SOUND");
		if (player_Sound) {
			player_Sound.GetComponent<Sound_Manager> ().BT_CLICK_Sound ();
			
		}
		
	}
	void BT_BuySound(){
		
		GameObject player_Sound = GameObject.Find ("SOUND");
		if (player_Sound) {
			player_Sound.GetComponent<Sound_Manager> ().BT_BUY_CLICK_Sound ();	
		}
		
	}
	
	void BT_Alert_Sound(){
		
		GameObject player_Sound = GameObject.Find ("SOUND");
		if (player_Sound) {
			player_Sound.GetComponent<Sound_Manager> ().Alert_Open_Sound ();	
		}
		
	}
}
