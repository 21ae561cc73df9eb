/*
 * Runs the game from scripted commands (clicks, waits, trigger entries, hits, drives) through
 * Game.Play or Game.Race with preset stored values, then checks the text that chosen commands
 * print. Each test builds its whole script, runs it once and reads the output of commands such as
 * show and prefs; where a command repeats, an index picks an earlier output and no index a later
 * one. The tests cover level progress, finish and fail rules, gold checks in the shop, upgrades,
 * resets, hazards, continue, and the rating and new-car prompts.
 */
using Xunit;

// The rules the jobs rest on: their branches and the cases where they refuse.
public class RuleTests
{
    [Fact]
    public void ReplayingAnEarlierLevelOpensNoNewLevel()
    {
        // Level 1 is replayed to the finish with three levels already completed, so the completed
        // count must stay at 3.
        string output = Game.Play(Game.ToLevelSelect + "click BT_Level_1\nwait 3\n" + Game.Finish + "prefs\n", "LVL_COMPLETED=3");
        Assert.Contains("LVL_COMPLETED = 3", output.Out("prefs"));
    }

    [Fact]
    public void FinishNeedsAllFourWheels()
    {
        // FL_WHEEL enters twice, so only three distinct wheels have arrived before the first show;
        // a repeated wheel must not count as the fourth, and the complete canvas appears only
        // after RR_WHEEL.
        string output = Game.Race(1, "enter Finish FL_WHEEL\nenter Finish FR_WHEEL\nenter Finish RL_WHEEL\nenter Finish FL_WHEEL\nwait 1\nshow\nenter Finish RR_WHEEL\nwait 1\nshow\n");
        Assert.DoesNotContain("LVL_Complete_Can", output.Out("show", 0));
        Assert.Contains("canvas LVL_Complete_Can", output.Out("show"));
    }

    [Fact]
    public void TooLittleGoldBuysNothing()
    {
        // With 290 gold, buying car 2, the engine upgrade and colour 6 each open NotEnough_Can.
        // Clicking Color_2 twice leaves 40 gold, so 250 was taken once, and the final Color_6
        // click is refused again.
        string output = Game.Play("click BT_Play_Click\nclick BT_Car_Next\nclick BT_BUYCAR\nshow\nclick BT_NotEnough_Close\nclick BT_Car_Prev\nclick BT_Upgrade_Engine\nshow NotEnough_Can\n" +
            "click BT_NotEnough_Close\nclick BT_Color_6\nshow NotEnough_Can\nclick BT_NotEnough_Close\nclick BT_Color_2\nclick BT_Color_2\nshow NotEnough_Can\nclick BT_Color_6\nprefs\nshow Car_1\n", "CURRENT_GOLD=290");
        Assert.Contains("canvas NotEnough_Can", output.Out("show"));
        Assert.Contains("enabled True", output.Out("show NotEnough_Can", 0));
        Assert.Contains("enabled True", output.Out("show NotEnough_Can", 1));
        // The third check comes after gold dropped to 40, yet the dialog stays closed because
        // Color_2 was affordable.
        Assert.Contains("enabled False", output.Out("show NotEnough_Can"));
        Assert.Contains("CURRENT_GOLD = 40", output.Out("prefs"));
        Assert.Contains("CAR_2_BUY = 0", output.Out("prefs"));
        // The refused engine upgrade leaves the stored value unchanged.
        Assert.Contains("CAR_1_ENGINE = 4000", output.Out("prefs"));
        Assert.Contains("CAR_1_COLOR_TEXTURE_6 = 0", output.Out("prefs"));
        Assert.Contains("CAR_COLOR = 2", output.Out("prefs"));
        Assert.Contains("materials [Color_2]", output.Out("show Car_1"));
    }

    [Fact]
    public void UpgradeAddsATenthOfTheRange()
    {
        // After the reset, the three upgrades together cost 1080 gold (5000 - 3920).
        string output = Game.Play("click BT_Play_Click\nclick Reset_Upgrade\nwait 0.1\nclick BT_Upgrade_Engine\nclick BT_Upgrade_Speed\nclick BT_Upgrade_Brake\nprefs\n", "CURRENT_GOLD=5000");
        Assert.Contains("CAR_1_ENGINE = 3300", output.Out("prefs"));
        Assert.Contains("CAR_1_SPEED = 115", output.Out("prefs"));
        Assert.Contains("CAR_1_BRAKE = 3150", output.Out("prefs"));
        Assert.Contains("CURRENT_GOLD = 3920", output.Out("prefs"));
    }

    [Fact]
    public void ResetsRunOutAndAStoppedCarThenFails()
    {
        // Three resets use up the count, so the text reads 0; with none left, a car moving at 10
        // does not fail, but a stopped car does.
        string output = Game.Race(1, "drive 1 0\nclick RESET_CAR\nclick RESET_CAR\nclick RESET_CAR\nshow CarReset_TXT\ndrive 10 0\nclick RESET_CAR\nwait 1\nshow\ndrive 0 0\nclick RESET_CAR\nwait 1\nshow\n");
        Assert.Contains("text 0", output.Out("show CarReset_TXT"));
        Assert.DoesNotContain("LVL_Failed_Can", output.Out("show", 0));
        Assert.Contains("canvas LVL_Failed_Can", output.Out("show"));
    }

    [Fact]
    public void HazardsHitAnythingButKillOnlyTheCar()
    {
        // A hammer hitting a rock still counts as a hit, and a mine on a rock does not end the
        // race; only a mine on a car wheel spawns the bomb effect and fails the level.
        string output = Game.Race(3, "hit Hammer Rock\nshow RCCCanvas\nhit Mine Rock\nwait 1\nshow\nhit Mine RR_WHEEL\nwait 1\nshow\n");
        Assert.Contains("Hit_count 2", output.Out("show RCCCanvas"));
        Assert.DoesNotContain("LVL_Failed_Can", output.Out("show", 0));
        Assert.Contains("effect Bomb(Clone)", output.Out("hit Mine RR_WHEEL"));
        Assert.Contains("canvas LVL_Failed_Can", output.Out("show"));
    }

    [Fact]
    public void ContinueKeepsMoreThanThirtySecondsAndPaysOnce()
    {
        // Three hammer hits fail the race; continuing restores Hit_count 1 and leaves 62 to 64
        // seconds, and a second continue is refused because the button is hidden.
        string output = Game.Race(1, "hit Hammer CAR_BODY\nhit Hammer CAR_BODY\nhit Hammer CAR_BODY\nwait 1\nclick Video_To_Countinue_Level\nshow RCCCanvas\nclick Video_To_Countinue_Level\n");
        Assert.Matches(@"timeLeft 6[23]\.\d+, Hit_count 1,", output.Out("show RCCCanvas"));
        Assert.Contains("can't be pressed: hidden", output.Out("click Video_To_Countinue_Level"));
    }

    [Fact]
    public void RatingPromptAfterThreeWins()
    {
        // With the counter at 2, this win opens the rating prompt; Later clears the counter
        // without setting RATE_CLICK, then the next level loads.
        string later = Game.Race(1, Game.Finish + "click BT_Next\nshow\nclick BT_RateUS_Later\nprefs\nclick BT_Next\nwait 3\nshow\n", "RATE_ALERT_OPEN=2");
        Assert.Contains("canvas RateUS_Can", later.Out("show", 0));
        Assert.DoesNotContain("RATE_CLICK", later.Out("prefs"));
        Assert.Contains("RATE_ALERT_OPEN = 0", later.Out("prefs"));
        Assert.Contains("LEVEL - 2", later.Out("show"));
        string never = Game.Race(1, Game.Finish + "click BT_Next\nclick BT_RateUS_Never\nprefs\n", "RATE_ALERT_OPEN=2");
        Assert.Contains("RATE_CLICK = 1", never.Out("prefs"));
        string yes = Game.Race(1, Game.Finish + "click BT_Next\nclick BT_RateUS_YES\nprefs\n", "RATE_ALERT_OPEN=2");
        Assert.Contains("opens https://play.google.com/store/apps/details?id=com.example.stuntcar", yes.Out("click BT_RateUS_YES"));
        Assert.Contains("RATE_CLICK = 1", yes.Out("prefs"));
        // RATE_CLICK=1 suppresses the prompt even with the counter at 5.
        string rated = Game.Race(1, Game.Finish + "click BT_Next\nwait 3\nshow\n", "RATE_ALERT_OPEN=5", "RATE_CLICK=1");
        Assert.Contains("LEVEL - 2", rated.Out("show"));
    }

    [Fact]
    public void NewCarPromptsOnceAtThreeAndFiveThousand()
    {
        // Reaching 3000 gold opens the new-car prompt, and OK goes to car select with car 2
        // chosen.
        string second = Game.Race(1, Game.Finish + "click BT_Next\nshow\nclick BT_NewCarUnlocked_OK\nwait 3\nshow\nprefs\n", "CURRENT_GOLD=3000");
        Assert.Contains("canvas NewCar_Can", second.Out("show", 0));
        Assert.Contains("canvas CarSelect_Can", second.Out("show"));
        Assert.Contains("CarPrice_TXT: 3000 $", second.Out("show"));
        Assert.Contains("Selected_Car = 2", second.Out("prefs"));
        // With car 2 already owned, 5000 gold prompts for car 3 and marks the earlier prompt as
        // seen.
        string third = Game.Race(1, Game.Finish + "click BT_Next\nclick BT_NewCarUnlocked_OK\nwait 3\nprefs\n", "CURRENT_GOLD=5000", "CAR_2_BUY=1.0");
        Assert.Contains("CarInfo_2 = 1", third.Out("prefs"));
        Assert.Contains("Selected_Car = 3", third.Out("prefs"));
        // CarInfo_1=1 marks the 3000 prompt as seen, so 4000 gold goes straight to level 2.
        string shown = Game.Race(1, Game.Finish + "click BT_Next\nwait 3\nshow\n", "CURRENT_GOLD=4000", "CarInfo_1=1");
        Assert.Contains("LEVEL - 2", shown.Out("show"));
    }

    [Fact]
    public void LevelTenGoesHome()
    {
        // Level 10 needs three checkpoints; Next then returns to the splash screen and LVL_NO
        // stays at 10.
        string output = Game.Race(10, "enter CheckPoint_1 CAR_BODY\nwait 0.1\nenter CheckPoint_2 CAR_BODY\nwait 0.1\nenter CheckPoint_3 CAR_BODY\nwait 1\nclick BT_Next\nwait 3\nshow\nprefs\n", "CarInfo_1=1", "CarInfo_2=1");
        Assert.Contains("canvas Splash_Can", output.Out("show"));
        Assert.Contains("LVL_NO = 10", output.Out("prefs"));
    }
}
