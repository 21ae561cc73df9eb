/*
 * Each test plays example/'s game in a separate process through Game, types a script of player
 * commands and checks what the game printed for chosen commands. Out picks one command's printout:
 * with an index, the nth time that exact command was typed; without one, the last time. So show, 0
 * and show, 1 refer to the first and second show in the script. KEY=VALUE values are written after
 * a first start, and Race also opens the level it drives to. Each test uses its own temporary
 * prefs file, so tests share no saved state.
 */
using System.IO;
using Xunit;

// One short test for each job of the game, played as a player would.
public class JobTests
{
    /// <summary>
    /// Deleting the temporary file makes the game start with no saved values. The second Run on the
    /// same file then checks that a new process reads back the gold stored on the first start.
    /// </summary>
    [Fact]
    public void FirstStartStoresDefaultsOnceAndLocksLevels()
    {
        string file = Path.GetTempFileName();
        File.Delete(file);
        string first = Game.Run(file, "show\nshow BG_Sound\nclick BT_Play_Click\nclick BT_FreeCoin\nprefs\n");
        Assert.Contains("ad banner at Bottom", first);
        Assert.Contains("volume 0.5", first.Out("show BG_Sound"));
        Assert.Contains("canvas Splash_Can", first.Out("show"));
        // Only level 1 is open on a first start: later level buttons are listed as disabled, while
        // BT_Level_1 carries no such note.
        Assert.Contains("BT_Level_2 (disabled)", first.Out("show"));
        Assert.Contains("BT_Level_10 (disabled)", first.Out("show"));
        Assert.DoesNotContain("BT_Level_1 (", first.Out("show"));
        foreach (string value in new[] { "LVL_COMPLETED = 1", "CURRENT_GOLD = 2000", "CAR_1_ENGINE = 4000", "CAR_1_SPEED = 160", "CAR_1_BRAKE = 3000", "CONTROL_NO = 3" })
            Assert.Contains(value, first.Out("prefs"));
        Assert.Contains("CURRENT_GOLD = 2000", Game.Run(file, "prefs\n"));
        File.Delete(file);
    }

    [Fact]
    public void MenusOpenAndCloseAndQuitEnds()
    {
        // LVL_NO=5 and LVL_COMPLETED=5 make level 5 the chosen level, so its Selected_5 mark is
        // active and the level panel has moved. After a second its left offset x starts with -116
        // or -117, such as -1165.
        string output = Game.Play(Game.ToLevelSelect + "wait 1\nshow Level_Panel\nshow Selected_5\nkey Escape\nshow\nclick BT_LVLSelect_Back\nshow\n" +
            "click BT_CarSelect_Back\nclick BT_Setting\nshow\nclick BT_Setting_Close\nkey Escape\nshow\nclick BT_Quit_NO\nshow\nclick BT_Quit\nclick BT_Quit_YES\nshow\n",
            "LVL_NO=5", "LVL_COMPLETED=5");
        Assert.Matches(@"offsetMin \(-11[67]\d", output.Out("show Level_Panel"));
        Assert.StartsWith("Selected_5 active", output.Out("show Selected_5"));
        // The five shows in order: Escape at level select opens no quit dialog, Back returns to
        // car select, Settings opens, Escape on the menu opens the quit dialog, and No closes it.
        Assert.Contains("canvas LevelSelect_Can", output.Out("show", 0));
        Assert.DoesNotContain("Quit_Can", output.Out("show", 0));
        Assert.Contains("canvas CarSelect_Can", output.Out("show", 1));
        Assert.Contains("canvas Setting_Can", output.Out("show", 2));
        Assert.Contains("canvas Quit_Can", output.Out("show", 3));
        Assert.DoesNotContain("Quit_Can", output.Out("show", 4));
        // Yes ends the game right after the button sound, so the final show gets no answer and the
        // output stops there.
        Assert.EndsWith("> click BT_Quit_YES\nsound BT_Sound\nthe game ends\n", output);
    }

    [Fact]
    public void SoundAndMusicSwitches()
    {
        // Sound is switched off first, so the music click after it prints no sound. Turning both
        // back on restores volume 0.5 and the close button's sound.
        string output = Game.Play("click BT_Setting\nclick Sound_BT\nclick Music_BT\nshow Sound\nshow Music\nshow BG_Sound\nprefs\nclick Music_BT\nclick Sound_BT\nshow BG_Sound\nclick BT_Setting_Close\n");
        Assert.Contains("sound BT_Sound", output.Out("click Sound_BT", 0));
        Assert.Equal("", output.Out("click Music_BT", 0));
        Assert.Contains("texture Sound_OFF", output.Out("show Sound"));
        Assert.Contains("texture Music_OFF", output.Out("show Music"));
        // A comma follows the 0, so this matches a volume of exactly 0 and not 0.5; in the prefs,
        // an off switch is stored as 1 under MUSIC and SOUND.
        Assert.Contains("volume 0,", output.Out("show BG_Sound", 0));
        Assert.Contains("MUSIC = 1", output.Out("prefs"));
        Assert.Contains("SOUND = 1", output.Out("prefs"));
        Assert.Contains("volume 0.5", output.Out("show BG_Sound"));
        Assert.Contains("sound BT_Sound", output.Out("click BT_Setting_Close"));
    }

    [Fact]
    public void RateMoreGamesAndShare()
    {
        // RATE_CLICK is absent after more games and share, and is stored as 1 only once the rate
        // button is pressed.
        string output = Game.Play("click BT_MoreGame\nclick BT_Share\nprefs\nclick BT_RateUS\nprefs\n");
        Assert.Contains("opens http://www.google.com", output.Out("click BT_MoreGame"));
        Assert.Contains("share sheet: Stunt Car Driving | https://play.google.com/store/apps/details?id=com.example.stuntcar", output.Out("click BT_Share"));
        Assert.Contains("opens https://play.google.com/store/apps/details?id=com.example.stuntcar", output.Out("click BT_RateUS"));
        Assert.DoesNotContain("RATE_CLICK", output.Out("prefs", 0));
        Assert.Contains("RATE_CLICK = 1", output.Out("prefs"));
    }

    [Fact]
    public void GarageBuysCars()
    {
        // With 8500 gold, car 2 shows price 3000 and blocks going on until it is bought. Buying it
        // leaves 5500, and buying car 3 leaves 500, so car 3 cost 5000.
        string output = Game.Play("click BT_Play_Click\nclick BT_Car_Next\nshow\nclick BT_BUYCAR\nshow\nclick BT_Car_Next\nclick BT_BUYCAR\nclick BT_CarSelect_NEXT\nshow\nprefs\n", "CURRENT_GOLD=8500");
        Assert.Contains("CarPrice_TXT: 3000 $", output.Out("show", 0));
        Assert.Contains("BT_CarSelect_NEXT (not interactable)", output.Out("show", 0));
        Assert.Contains("Coin_TXT: 5500", output.Out("show", 1));
        Assert.DoesNotContain("BT_CarSelect_NEXT (", output.Out("show", 1));
        Assert.Contains("canvas LevelSelect_Can", output.Out("show"));
        Assert.Contains("CURRENT_GOLD = 500", output.Out("prefs"));
        Assert.Contains("CAR_3_BUY = 1", output.Out("prefs"));
        Assert.Contains("Selected_Car = 3", output.Out("prefs"));
    }

    [Fact]
    public void GarageUpgradesReachTheRaceCar()
    {
        // Starting from the first-start defaults (2000 gold, engine 4000, speed 160, brake 3000),
        // one upgrade of each spends 1580 gold. The race car is then built with 4200, 169 and
        // 3600.
        string output = Game.Play("click BT_Play_Click\nclick BT_Upgrade_Engine\nclick BT_Upgrade_Speed\nclick BT_Upgrade_Brake\nshow\nprefs\nclick BT_CarSelect_NEXT\nclick BT_Level_1\nwait 3\nshow Car_1(Clone)\n");
        Assert.Contains("sound BT_Buy_Sound", output.Out("click BT_Upgrade_Brake"));
        Assert.Contains("Engine_Value: 5/10", output.Out("show"));
        Assert.Contains("CURRENT_GOLD = 420", output.Out("prefs"));
        Assert.Contains("engineTorque 4200, maxspeed 169, brake 3600", output.Out("show Car_1(Clone)"));
    }

    [Fact]
    public void GaragePaintsTheCar()
    {
        // Buying colour 3 spends 1000 of the 2000 gold and hides its price tag. After picking
        // colour 1 and then 3 again, the race car's body still wears Color_3.
        string output = Game.Play("click BT_Play_Click\nclick BT_Color_3\nshow Car_1\nshow\nprefs\nclick BT_Color_1\nclick BT_Color_3\nclick BT_CarSelect_NEXT\nclick BT_Level_1\nwait 3\nshow Body\n");
        Assert.Contains("materials [Color_3]", output.Out("show Car_1"));
        Assert.DoesNotContain("Color_Price_3", output.Out("show"));
        Assert.Contains("Color_Price_4: 750 $", output.Out("show"));
        Assert.Contains("CURRENT_GOLD = 1000", output.Out("prefs"));
        Assert.Contains("CAR_COLOR = 3", output.Out("prefs"));
        Assert.Contains("materials [Color_3]", output.Out("show Body"));
    }

    [Fact]
    public void GarageControlsFreeCoinsAndReset()
    {
        // From the default CONTROL_NO of 3, one click on the control button shows Control_1, and a
        // second click leaves 2 stored.
        string output = Game.Play("click BT_Play_Click\nclick Controll_Click\nshow Control_BT\nclick Controll_Click\nclick BT_FreeCoin\nshow\nwait 2.5\nshow\n" +
            "click BT_Color_2\nclick Reset_Upgrade\nshow\nprefs\n");
        Assert.Contains("texture Control_1", output.Out("show Control_BT"));
        // Right after a free-coin press the button is locked and the gold is still 2000; 2.5
        // seconds later it can be pressed again.
        Assert.Contains("BT_FreeCoin (not interactable)", output.Out("show", 0));
        Assert.Contains("Coin_TXT: 2000", output.Out("show", 0));
        Assert.DoesNotContain("BT_FreeCoin (", output.Out("show", 1));
        // Reset_Upgrade puts the engine back to 3000 and undoes the just-bought colour 2: its 250
        // price shows again and its texture flag is 0.
        Assert.Contains("Color_Price_2: 250 $", output.Out("show"));
        Assert.Contains("CONTROL_NO = 2", output.Out("prefs"));
        Assert.Contains("CAR_1_ENGINE = 3000", output.Out("prefs"));
        Assert.Contains("CAR_1_COLOR_TEXTURE_2 = 0", output.Out("prefs"));
    }

    [Fact]
    public void OpenLevelLoadsTheRace()
    {
        // The first BT_Level_1 click comes on the splash screen, where the level select is hidden.
        // Level 2 is still locked in a fresh game.
        string output = Game.Play("click BT_Level_1\n" + Game.ToLevelSelect + "click BT_Level_2\nclick BT_Level_1\nwait 1\nshow\nwait 1\nshow\n");
        Assert.Equal("BT_Level_1 can't be pressed: hidden\n", output.Out("click BT_Level_1", 0));
        Assert.Contains("BT_Level_2 can't be pressed: disabled", output);
        // One second into loading, the bar is filled 0.5 to 0.69 and the label reads 50 to 69
        // percent; one second later the race scene is up.
        Assert.Matches(@"^scene Loading\ncanvas Loading_Can\n  Fill_Bar: filled 0.[56]\d*\n  Count_TXT: LOADING\.\.\. +[56]\d%", output.Out("show", 0));
        Assert.StartsWith("scene PlayArea_Final", output.Out("show"));
    }

    [Fact]
    public void RaceIsSetUpForItsLevel()
    {
        // CAR_2_BUY is written as 1.0, so Play stores it as a float. Level 6 runs on Track_6 under
        // Sky_3 with 01:48 on the clock, three checkpoints, a full hit bar and a prize of 800 to
        // 919. Car 2 spawns at (0, 0.5, 0), tagged Player, and the camera follows it.
        string output = Game.Play("click BT_Play_Click\nclick BT_Car_Next\nclick BT_CarSelect_NEXT\nclick BT_Level_6\nwait 3\nshow\nshow Track_6\nshow Directional Light\nshow Car_2(Clone)\nshow RCC_Camera\n",
            "LVL_COMPLETED=6", "CAR_2_BUY=1.0");
        Assert.StartsWith("scene PlayArea_Final, sky Sky_3", output.Out("show"));
        Assert.Contains("Time_TXT: TIME  -  01:48", output.Out("show"));
        Assert.Contains("CHECK POINT - 0/3", output.Out("show"));
        Assert.Contains("Car_Hit_Bar: filled 1", output.Out("show"));
        Assert.InRange(output.Out("show").Number("LVLCoin_TXT:"), 800, 919);
        Assert.StartsWith("Track_6 active", output.Out("show Track_6"));
        Assert.StartsWith("Directional Light inactive", output.Out("show Directional Light"));
        Assert.StartsWith("Car_2(Clone) active, tag Player, at (0, 0.5, 0)", output.Out("show Car_2(Clone)"));
        Assert.Contains("playerCar Car_2(Clone)", output.Out("show RCC_Camera"));
    }

    [Fact]
    public void RaceScreenCountsDownAndTimeOutFails()
    {
        // Level 3 gives 01:13, or 73 seconds, and has no checkpoints. Waiting 75 seconds runs the
        // clock to 00:00, plays GAME_OVER and an interstitial, and leaves LVL_COMPLETED at 3.
        string output = Game.Race(3, "show\nwait 75\nshow\nprefs\n");
        Assert.Contains("LVL_NO_TXT: LEVEL - 3", output.Out("show", 0));
        Assert.Contains("Time_TXT: TIME  -  01:13", output.Out("show", 0));
        Assert.Contains("CarReset_TXT: 3", output.Out("show", 0));
        Assert.DoesNotContain("CHECK POINT", output.Out("show", 0));
        Assert.Contains("sound GAME_OVER", output.Out("wait 75"));
        Assert.Contains("ad interstitial", output.Out("wait 75"));
        Assert.Contains("Time_TXT: TIME  -  00:00", output.Out("show"));
        Assert.Contains("canvas LVL_Failed_Can", output.Out("show"));
        Assert.Contains("LVL_COMPLETED = 3", output.Out("prefs"));
    }

    [Fact]
    public void CheckpointsInOrderCompleteTheLevel()
    {
        // CheckPoint_2 is not found before CheckPoint_1 is passed; entering 1, 2 and 3 in order
        // then completes the level.
        string output = Game.Race(4, "enter CheckPoint_2 CAR_BODY\nenter CheckPoint_1 CAR_BODY\nshow\nenter CheckPoint_2 CAR_BODY\nenter CheckPoint_3 CAR_BODY\nwait 1\nshow\n");
        Assert.Contains("there is no CheckPoint_2", output.Out("enter CheckPoint_2 CAR_BODY", 0));
        Assert.Contains("CHECK POINT - 1/3", output.Out("show", 0));
        Assert.Contains("canvas LVL_Complete_Can", output.Out("show"));
    }

    [Fact]
    public void LevelCompletePaysAndOpensTheNextLevel()
    {
        // All four wheels entering Finish complete level 1. A second later the time bonus is 124
        // to 128, and the total is prize plus bonus, e.g. 850 + 126 = 976. Stored gold is 1500
        // plus that total, here 2476.
        string output = Game.Race(1, "enter Finish FL_WHEEL\nenter Finish FR_WHEEL\nenter Finish RL_WHEEL\nenter Finish RR_WHEEL\nshow\nwait 1\nshow\nprefs\n");
        int coins = output.Out("show", 0).Number("LVLCoin_TXT:");
        int bonus = output.Out("show").Number("LVLComp_Time_TXT:");
        Assert.InRange(bonus, 124, 128);
        Assert.Contains("LVLComp_TotalCoin_TXT: " + (coins + bonus), output.Out("show"));
        Assert.Contains("CURRENT_GOLD = " + (1500 + coins + bonus), output.Out("prefs"));
        Assert.Contains("LVL_COMPLETED = 2", output.Out("prefs"));
        Assert.Contains("sound LVL_Complete", output.Out("wait 1"));
        Assert.Contains("ad interstitial", output.Out("wait 1"));
    }

    [Fact]
    public void ThreeHitsEndTheGame()
    {
        // A hammer hit counts on a wheel as on the body. One hit leaves the bar at 0.67, two
        // thirds, and the third hit plays GAME_OVER.
        string output = Game.Race(3, "hit Hammer CAR_BODY\nshow\nhit Hammer FL_WHEEL\nhit Hammer CAR_BODY\nwait 1\nshow\n");
        Assert.Contains("effect Spark(Clone)", output.Out("hit Hammer CAR_BODY", 0));
        Assert.Contains("Car_Hit_Bar: filled 0.67", output.Out("show", 0));
        Assert.DoesNotContain("LVL_Failed_Can", output.Out("show", 0));
        Assert.Contains("sound GAME_OVER", output.Out("hit Hammer CAR_BODY"));
        Assert.Contains("canvas LVL_Failed_Can", output.Out("show"));
        Assert.Contains("ad interstitial", output.Out("wait 1"));
    }

    [Fact]
    public void PauseResumeRestartAndHome()
    {
        // While paused, two seconds change nothing on screen. After Resume and two seconds the
        // clock reads 01:01. After Restart and three seconds it reads 01:03, later than before, so
        // the level's time started anew. Home shows the banner ad and the splash.
        string output = Game.Race(1, "click BT_Pause\nshow\nwait 2\nshow\nclick BT_Resume\nwait 2\nshow\nclick BT_Pause\nclick BT_Restart\nwait 3\nshow\nclick BT_Pause\nclick BT_Home\nwait 3\nshow\n");
        Assert.Contains("canvas Pause_Can", output.Out("show", 0));
        Assert.Equal(output.Out("show", 0), output.Out("show", 1));
        Assert.Contains("TIME  -  01:01", output.Out("show", 2));
        Assert.DoesNotContain("Pause_Can", output.Out("show", 2));
        Assert.Contains("TIME  -  01:03", output.Out("show", 3));
        Assert.Contains("ad banner at Bottom", output.Out("click BT_Home"));
        Assert.Contains("canvas Splash_Can", output.Out("show"));
    }

    [Fact]
    public void NextGoesToTheNextLevel()
    {
        // Finishing level 2 and pressing Next starts level 3, which has its own 01:13 clock.
        string output = Game.Race(2, Game.Finish + "click BT_Next\nwait 3\nshow\n");
        Assert.Contains("LVL_NO_TXT: LEVEL - 3", output.Out("show"));
        Assert.Contains("Time_TXT: TIME  -  01:13", output.Out("show"));
    }

    [Fact]
    public void RewardedVideosPayOnce()
    {
        // The garage video prints the rewarded ad, yet in this run the gold stays at 2000.
        string garage = Game.Play("click BT_Play_Click\nclick Video_To_FreeCoin\nprefs\n");
        Assert.Contains("ad rewarded video", garage);
        Assert.Contains("CURRENT_GOLD = 2000", garage.Out("prefs"));
        // Level 1 fails after 66 seconds. The continue video hides the failed screen, locks its
        // button and goes on with 59.98 seconds and one hit counted.
        string failed = Game.Race(1, "wait 66\nclick Video_To_Countinue_Level\nshow\nshow RCCCanvas\n");
        Assert.DoesNotContain("LVL_Failed_Can", failed.Out("show"));
        Assert.Contains("Video_To_Countinue_Level (not interactable)", failed.Out("show"));
        Assert.Contains("timeLeft 59.98, Hit_count 1", failed.Out("show RCCCanvas"));
        // Double cash doubles the shown total, and the stored gold is 1500 plus twice the total:
        // e.g. 976 becomes 1952, giving 3452.
        string won = Game.Race(1, Game.Finish + "show\nclick Video_To_DoubleCash\nshow\nprefs\n");
        int total = won.Out("show", 0).Number("LVLComp_TotalCoin_TXT:");
        Assert.Contains("LVLComp_TotalCoin_TXT: " + 2 * total, won.Out("show"));
        Assert.Contains("Video_To_DoubleCash (not interactable)", won.Out("show"));
        Assert.Contains("CURRENT_GOLD = " + (1500 + 2 * total), won.Out("prefs"));
    }

    [Fact]
    public void CarResetReturnsToTheLastSavePoint()
    {
        // Entering SavePoint_FPS plays its animation and sound, switches to the FPS camera and
        // locks Change_Camera. Entering it again prints nothing, and SavePoint_Normal restores TPS
        // and removes the button.
        string output = Game.Race(1, "enter SavePoint_FPS CAR_BODY\nshow\nshow RCC_Camera\ndrive 20 0\nclick RESET_CAR\nshow CarReset_TXT\ndrive 2 0\nclick RESET_CAR\n" +
            "show Car_1(Clone)\nshow CarReset_TXT\nwait 1\nenter SavePoint_FPS CAR_BODY\nenter SavePoint_Normal CAR_BODY\nshow\nshow RCC_Camera\n");
        Assert.Contains("animation SavePoint_Animation", output.Out("enter SavePoint_FPS CAR_BODY", 0));
        Assert.Contains("sound CheckPoint_Sound", output.Out("enter SavePoint_FPS CAR_BODY", 0));
        Assert.Contains("Change_Camera (not interactable)", output.Out("show", 0));
        Assert.Contains("cameraMode FPS", output.Out("show RCC_Camera", 0));
        // After the first reset the counter still shows 3; after the second it shows 2, with the
        // car placed at (0, 0.5, 150).
        Assert.Contains("text 3", output.Out("show CarReset_TXT", 0));
        Assert.StartsWith("Car_1(Clone) active, tag Player, at (0, 0.5, 150)", output.Out("show Car_1(Clone)"));
        Assert.Contains("text 2", output.Out("show CarReset_TXT"));
        Assert.Equal("", output.Out("enter SavePoint_FPS CAR_BODY"));
        Assert.DoesNotContain("Change_Camera", output.Out("show"));
        Assert.Contains("cameraMode TPS", output.Out("show RCC_Camera"));
    }

    [Fact]
    public void TrackPropsMove()
    {
        // Hammer, pole and spinner change over time. Steering -0.5 turns the wheel to 340 degrees,
        // the same angle as -20, and sets a 0.2 suspension distance.
        string output = Game.Race(3, "show Hammer\nshow Pole\nshow Spinner\nshow Tap_Blink\ndrive 10 -0.5\nshow Steering_Wheel\nshow FL_Wheel\nenter Rock_Trap CAR_BODY\nshow Rock\nwait 2\n" +
            "show Hammer\nshow Pole\nshow Spinner\nhit Mine CAR_BODY\nshow Spinner\nwait 3\nshow Spinner\nshow Video_To_Countinue_Level\nshow Rock_Trap\nwait 6\nshow Rock_Trap\n");
        Assert.NotEqual(output.Out("show Hammer", 0), output.Out("show Hammer"));
        Assert.NotEqual(output.Out("show Spinner", 0), output.Out("show Spinner", 1));
        Assert.Contains("angles (0, 0, 340)", output.Out("show Steering_Wheel"));
        Assert.Contains("suspensionDistance 0.2", output.Out("show FL_Wheel"));
        Assert.StartsWith("Rock active", output.Out("show Rock"));
        Assert.Contains("isKinematic False", output.Out("show Rock"));
        Assert.NotEqual(output.Out("show Pole", 0), output.Out("show Pole"));
        // After the mine hit, the spinner reads the same before and after three more seconds, and
        // the continue button's scale is no longer (1, 1, 1).
        Assert.Equal(output.Out("show Spinner", 2), output.Out("show Spinner"));
        Assert.Contains("effect Bomb(Clone)", output.Out("hit Mine CAR_BODY"));
        Assert.DoesNotContain("scale (1, 1, 1)", output.Out("show Video_To_Countinue_Level"));
        // The rock trap drops its rock, which is no longer kinematic; six seconds later the trap
        // no longer holds it.
        Assert.Contains("Rock_Obj Rock", output.Out("show Rock_Trap", 0));
        Assert.Contains("Rock_Obj none", output.Out("show Rock_Trap"));
    }

    [Fact]
    public void SoundManagerCarriesSoundsAcrossScenes()
    {
        // The race music is one of Race_Music_1 to 3. A second checkpoint 0.1 seconds after the
        // first plays no sound, and back on the menu the music volume is 0.5. With SOUND=1 no
        // button sound is printed.
        string output = Game.Race(4, "enter CheckPoint_1 CAR_BODY\nwait 0.1\nenter CheckPoint_2 CAR_BODY\nclick BT_Pause\nclick BT_Home\nwait 3\nshow BG_Sound\n");
        Assert.Matches("sound Race_Music_[123]", output.Out("wait 3", 0));
        Assert.Contains("sound CheckPoint_Sound", output.Out("enter CheckPoint_1 CAR_BODY"));
        Assert.Equal("", output.Out("enter CheckPoint_2 CAR_BODY"));
        Assert.Contains("volume 0.5", output.Out("show BG_Sound"));
        string silent = Game.Race(1, "click BT_Pause\nclick BT_Resume\n", "SOUND=1");
        Assert.DoesNotContain("sound BT", silent);
    }
}
