// The scenes' content, as the engine's editor would hold it: every object the game's scripts find
// by name and every field they read, with blank placeholders for art (materials, textures and
// clips named after their field). Buttons are named after the handler they call and sit on the
// canvas of their panel.
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Scenes
{
    /// <summary>
    /// Made once in Register and handed to every PlayArea_Final build as Selected_Car.
    /// </summary>
    static RCC_CarControllerV3[] cars;
    /// <summary>
    /// The one spark prefab every track's hammer gets as its SparkPrticle.
    /// </summary>
    static GameObject spark;

    public static void Register()
    {
        // Car is called with 1, 2 and 3, giving prefabs Car_1 to Car_3.
        cars = Enumerable.Range(1, 3).Select(Car).ToArray();
        spark = Engine.Prefab(() => { GameObject g = new GameObject("Spark"); g.AddComponent<ParticleSystem>(); return g; });
        // Resources.Load("Bomb") returns this prefab; any name not added here loads as null.
        Resources.Add("Bomb", Engine.Prefab(() => { GameObject g = new GameObject("Bomb"); g.AddComponent<ParticleSystem>().playOnAwake = true; return g; }));
        // The names given here are the ones LoadScene, LoadLevel and LoadLevelAsync are expected
        // to use.
        SceneManager.Register("Splash", Splash);
        SceneManager.Register("Loading", Loading);
        SceneManager.Register("PlayArea_Final", PlayArea_Final);
    }

    static GameObject Obj(string name, Component parent = null, bool active = true, float z = 0)
    {
        GameObject g = new GameObject(name);
        // The Unity bool conversion makes a null parent leave the object at the root.
        // localPosition is set after parenting, so z is measured along the parent.
        g.transform.parent = parent ? parent.transform : null;
        g.transform.localPosition = new Vector3(0, 0, z);
        g.SetActive(active);
        return g;
    }

    static T Add<T>(string name, Component parent = null, bool active = true) where T : Component, new() => Obj(name, parent, active).AddComponent<T>();

    /// <summary>
    /// Only the Canvas component is disabled; its object stays active, so its children remain
    /// active in hierarchy.
    /// </summary>
    static Canvas Can(string name, bool shown, Component parent = null)
    {
        Canvas c = Add<Canvas>(name, parent);
        c.enabled = shown;
        return c;
    }

    static Button Btn(string name, Component parent, params UnityAction[] calls)
    {
        Button b = Add<Button>(name, parent);
        // Listeners run in the order given, so one button can run several handlers, as
        // BT_CarSelect_NEXT does.
        foreach (UnityAction call in calls)
            b.onClick.AddListener(call);
        return b;
    }

    static Text Txt(string name, Component parent, string text = "")
    {
        Text t = Add<Text>(name, parent);
        t.text = text;
        return t;
    }

    /// <summary>
    /// Each call makes new materials, name plus 1 up to count: Mats("Color_", 6) gives Color_1 to
    /// Color_6, so no two objects share an array.
    /// </summary>
    static Material[] Mats(string name, int count) => Enumerable.Range(1, count).Select(i => new Material(name + i)).ToArray();

    static AudioSource Audio(string name, Component parent)
    {
        AudioSource a = Add<AudioSource>(name, parent);
        a.clip = new AudioClip(name);
        return a;
    }

    // A race car prefab: the controller, its upgrades, a painted body, four wheels and a
    // steering wheel.
    static RCC_CarControllerV3 Car(int n) => Engine.Prefab(() =>
    {
        // Tagged Player and carrying a Rigidbody, the controller and Car_Upgrade_Check.
        GameObject car = new GameObject("Car_" + n) { tag = "Player" };
        car.AddComponent<Rigidbody>();
        car.AddComponent<RCC_CarControllerV3>();
        car.AddComponent<Car_Upgrade_Check>();
        GameObject body = Obj("Body", car.transform);
        // Tagged CAR_BODY with a Collider, which is what "enter X CAR_BODY" finds on the active
        // car.
        body.tag = "CAR_BODY";
        body.AddComponent<Collider>();
        body.AddComponent<Renderer>();
        body.AddComponent<Texture_Change>().Car_Color = Mats("Color_", 6);
        foreach (string w in new[] { "FL", "FR", "RL", "RR" })
        {
            GameObject wheel = Obj(w + "_Wheel", car.transform);
            // The tags run FL_WHEEL to RR_WHEEL, and Front or Rear is set from the first letter,
            // so FL and FR are front and RL and RR are rear.
            wheel.tag = w + "_WHEEL";
            wheel.AddComponent<WheelCollider>();
            Suspence s = wheel.AddComponent<Suspence>();
            s.Front = w[0] == 'F';
            s.Rear = w[0] == 'R';
        }
        Obj("Steering_Wheel", car.transform).AddComponent<Steering_Rotate>();
        return car;
    }).GetComponent<RCC_CarControllerV3>();

    static void Splash()
    {
        // SOUND first, so its Start (menu music on) runs before Splash's reads the music switch.
        Sound_Manager sound = Add<Sound_Manager>("SOUND");
        sound.gameObject.AddComponent<RateUS_Share>();
        // Every public AudioSource field of Sound_Manager gets its own child source, with a clip
        // named after the field; a new field of that type is filled without changes here.
        foreach (var f in typeof(Sound_Manager).GetFields().Where(f => f.FieldType == typeof(AudioSource)))
            f.SetValue(sound, Audio(f.Name, sound));
        sound.Playarea_Clip = new[] { new AudioClip("Race_Music_1"), new AudioClip("Race_Music_2"), new AudioClip("Race_Music_3") };

        GameObject cam = Obj("Main Camera");
        // Splash, CAR_UPGRADE and Video_ADS_Call all sit on the one "Main Camera" object, and the
        // buttons below reach them through their handlers.
        Splash splash = cam.AddComponent<Splash>();
        CAR_UPGRADE garage = cam.AddComponent<CAR_UPGRADE>();
        Video_ADS_Call video = cam.AddComponent<Video_ADS_Call>();
        // Only Splash_Can starts enabled; the other five canvases start hidden.
        splash.Splash_Can = Can("Splash_Can", true);
        splash.CarSelect_Can = Can("CarSelect_Can", false);
        splash.LevelSelect_Can = Can("LevelSelect_Can", false);
        splash.Quit_Can = Can("Quit_Can", false);
        splash.NotEnough_Can = Can("NotEnough_Can", false);
        splash.Setting_Can = Can("Setting_Can", false);

        // Home
        Canvas home = splash.Splash_Can;
        splash.Home_Anim = Add<Animation>("Home_Anim", home);
        Add<RawImage>("Tap_Blink", home).gameObject.AddComponent<Image_Open_Close>();
        Btn("BT_Play_Click", home, splash.BT_Play_Click);
        Btn("BT_Setting", home, splash.BT_Setting);
        Btn("BT_Quit", home, splash.BT_Quit);
        Btn("BT_RateUS", home, splash.BT_RateUS);
        Btn("BT_MoreGame", home, splash.BT_MoreGame);
        Btn("BT_Share", home, splash.BT_Share);

        // Settings
        Canvas settings = splash.Setting_Can;
        // The RawImage is a child of its button, and the ON/OFF textures below are what it can be
        // switched between.
        splash.Sound = Add<RawImage>("Sound", Btn("Sound_BT", settings, splash.Sound_BT));
        splash.Music = Add<RawImage>("Music", Btn("Music_BT", settings, splash.Music_BT));
        splash.Sound_ON = new Texture("Sound_ON");
        splash.Sound_OFF = new Texture("Sound_OFF");
        splash.Music_ON = new Texture("Music_ON");
        splash.Music_OFF = new Texture("Music_OFF");
        // A second Controll_Click is built in the garage, each with its own image (Control_BT2
        // here, Control_BT there). A click tries both in scene order.
        garage.Control_BT2 = Add<RawImage>("Control_BT2", Btn("Controll_Click", settings, garage.Controll_Click));
        Btn("BT_Setting_Close", settings, splash.BT_Setting_Close);

        // Quit and not-enough dialogs
        Btn("BT_Quit_YES", splash.Quit_Can, splash.BT_Quit_YES);
        Btn("BT_Quit_NO", splash.Quit_Can, splash.BT_Quit_NO);
        Txt("NotEnough_TXT", splash.NotEnough_Can, "Not enough gold");
        Btn("BT_NotEnough_Close", splash.NotEnough_Can, splash.BT_NotEnough_Close);

        // Garage
        Canvas shop = splash.CarSelect_Can;
        Btn("BT_CarSelect_Back", shop, splash.BT_CarSelect_Back);
        // One press runs BT_CarSelect_NEXT and then Check_Last_OpenLevel.
        garage.BT_NEXT = Btn("BT_CarSelect_NEXT", shop, splash.BT_CarSelect_NEXT, splash.Check_Last_OpenLevel);
        Btn("BT_Car_Prev", shop, garage.BT_Car_Prev);
        Btn("BT_Car_Next", shop, garage.BT_Car_Next);
        // The price text and buy button are children of CarBuy_Obj, so both follow its active
        // state.
        garage.CarBuy_Obj = Obj("CarBuy_Obj", shop);
        garage.CarPrice_TXT = Txt("CarPrice_TXT", garage.CarBuy_Obj.transform);
        Btn("BT_BUYCAR", garage.CarBuy_Obj.transform, garage.BT_BUYCAR);
        garage.Car_Info = Add<RawImage>("Car_Info", shop);
        garage.Car_Info_Img = new[] { new Texture("Car_Info_1"), new Texture("Car_Info_2"), new Texture("Car_Info_3") };
        string[] parts = { "Engine", "Speed", "Brake" };
        // All four arrays (fill bar, value, price and upgrade button) use the same index: 0 is
        // Engine, 1 is Speed, 2 is Brake.
        garage.Fill_Bar = parts.Select(p => Add<Image>(p + "_Fill", shop)).ToArray();
        garage.Fill_Value = parts.Select(p => Txt(p + "_Value", shop)).ToArray();
        garage.BUY_TXT_Value = parts.Select(p => Txt(p + "_Price", shop)).ToArray();
        garage.Upgrade_BT = new[] {
            Btn("BT_Upgrade_Engine", shop, garage.BT_Upgrade_Engine),
            Btn("BT_Upgrade_Speed", shop, garage.BT_Upgrade_Speed),
            Btn("BT_Upgrade_Brake", shop, garage.BT_Upgrade_Brake) };
        garage.Coin_TXT = Txt("Coin_TXT", shop);
        garage.FreeCoin_BT = Btn("BT_FreeCoin", shop, garage.BT_FreeCoin);
        Btn("Video_To_FreeCoin", shop, video.Video_To_FreeCoin);
        garage.Control_BT = Add<RawImage>("Control_BT", Btn("Controll_Click", shop, garage.Controll_Click));
        garage.Control_IMG = new[] { new Texture("Control_1"), new Texture("Control_2"), new Texture("Control_3") };
        Btn("Reset_Upgrade", shop, garage.Reset_Upgrade);

        // The garage's cars on their turning stand, each painted by Texture_Change.
        GameObject stand = Obj("Car_Stand");
        stand.AddComponent<Rotation_Obj>();
        garage.Car_Object = Enumerable.Range(1, 3).Select(i => Obj("Car_" + i, stand.transform)).ToArray();
        // Each garage car gets a Renderer and its own Texture_Change with its own six materials.
        Texture_Change[] paints = garage.Car_Object.Select(c => { c.AddComponent<Renderer>(); return c.AddComponent<Texture_Change>(); }).ToArray();
        foreach (Texture_Change paint in paints)
            paint.Car_Color = Mats("Color_", 6);
        // Index i holds the buy handler for colour i + 1.
        UnityAction[] buys = { garage.BT_Color_1, garage.BT_Color_2, garage.BT_Color_3, garage.BT_Color_4, garage.BT_Color_5, garage.BT_Color_6 };
        garage.ColorPrice_Value = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            // n is declared inside the loop, so each lambda keeps its own number; a lambda
            // capturing i would read the loop's final value.
            int n = i + 1;
            Button colour = Btn("BT_Color_" + n, shop, buys[i]);
            foreach (Texture_Change paint in paints)
                colour.onClick.AddListener(() => typeof(Texture_Change).GetMethod("BT_ColorSelect_" + n).Invoke(paint, null));
            // Colour 1 is "FREE", and the others cost 250 times i: colour 2 is "250 $" and colour
            // 6 is "1250 $".
            garage.ColorPrice_Value[i] = Txt("Color_Price_" + n, colour, n == 1 ? "FREE" : 250 * i + " $").gameObject;
        }

        // Level select
        Canvas levels = splash.LevelSelect_Can;
        splash.Level_Panel = Obj("Level_Panel", levels).AddComponent<RectTransform>();
        Btn("BT_LVLSelect_Back", levels, splash.BT_LVLSelect_Back);
        garage.Coin_TXT2 = Txt("Coin_TXT2", levels);
        splash.LVL_BTN = new Button[10];
        splash.Lock_Obj = new GameObject[10];
        splash.SelectedLvl_Obj = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            string handler = "BT_Level_" + (i + 1);
            // The handler's name is fixed per iteration, and the method is looked up on Splash
            // only when the button is clicked.
            splash.LVL_BTN[i] = Btn(handler, splash.Level_Panel, () => typeof(Splash).GetMethod(handler).Invoke(splash, null));
            // Each level button holds an active lock and an inactive selection marker, kept in
            // parallel arrays by level index.
            splash.Lock_Obj[i] = Obj("Lock_" + (i + 1), splash.LVL_BTN[i]);
            splash.SelectedLvl_Obj[i] = Obj("Selected_" + (i + 1), splash.LVL_BTN[i], false);
        }
    }

    static void Loading()
    {
        // A single shown canvas holding the fill bar and count text that Loading_Script updates.
        Loading_Script loading = Add<Loading_Script>("Loading");
        Canvas can = Can("Loading_Can", true);
        loading.Fill_Bar = Add<Image>("Fill_Bar", can);
        loading.Count_TXT = Txt("Count_TXT", can);
    }

    // Created in this order: PlayArea, the car's surroundings, then Level_Manager, whose time and
    // coin values win over PlayArea's.
    static void PlayArea_Final()
    {
        GameObject ui = Obj("RCCCanvas");
        PlayArea play = ui.AddComponent<PlayArea>();
        Video_ADS_Call video = ui.AddComponent<Video_ADS_Call>();
        // All six canvases are children of RCCCanvas, and only PlayArea_Can starts enabled.
        Canvas race = play.PlayArea_Can = Can("PlayArea_Can", true, ui.transform);
        Canvas done = play.LVL_Complete_Can = Can("LVL_Complete_Can", false, ui.transform);
        Canvas failed = play.LVL_Failed_Can = Can("LVL_Failed_Can", false, ui.transform);
        Canvas pause = play.Pause_Can = Can("Pause_Can", false, ui.transform);
        play.RateUS_Can = Can("RateUS_Can", false, ui.transform);
        play.NewCar_Can = Can("NewCar_Can", false, ui.transform);

        // The wrapper object goes to Level_Manager below, while the text inside it goes to
        // PlayArea; the hit bar is split the same way.
        GameObject checkpointText = Obj("Checkpoint_TXT_Obj", race);
        play.LVL_CheckPoint_TXT = Txt("LVL_CheckPoint_TXT", checkpointText.transform);
        GameObject hitBar = Obj("HitBar_Object", race);
        play.Car_Hit_Bar = Add<Image>("Car_Hit_Bar", hitBar.transform);
        play.LVL_NO_TXT = Txt("LVL_NO_TXT", race);
        play.Time_TXT = Txt("Time_TXT", race);
        play.LVLCoin_TXT = Txt("LVLCoin_TXT", race);
        play.CarReset_TXT = Txt("CarReset_TXT", race);
        play.Pause_BT = Btn("BT_Pause", race, play.BT_Pause);
        Btn("RESET_CAR", race, play.RESET_CAR);
        play.SavePoint_Animation = Add<Animation>("SavePoint_Animation", race);

        play.LVLComp_Track_TXT = Txt("LVLComp_Track_TXT", done);
        play.LVLComp_Time_TXT = Txt("LVLComp_Time_TXT", done);
        play.LVLComp_TotalCoin_TXT = Txt("LVLComp_TotalCoin_TXT", done);
        play.Star_Effect = Add<ParticleSystem>("Star_Effect", done);
        // Both ad buttons get Scale_Animation, which pulses their scale between 1 and 1.2.
        play.DoubleCash_BT = Btn("Video_To_DoubleCash", done, video.Video_To_DoubleCash);
        play.DoubleCash_BT.gameObject.AddComponent<Scale_Animation>();
        play.WatchVideo_BT = Btn("Video_To_Countinue_Level", failed, video.Video_To_Countinue_Level);
        play.WatchVideo_BT.gameObject.AddComponent<Scale_Animation>();
        Btn("BT_Next", done, play.BT_Next);
        // Each of the three canvases gets its own BT_Restart and BT_Home, so three buttons share
        // each name.
        foreach (Canvas c in new[] { done, failed, pause })
        {
            Btn("BT_Restart", c, play.BT_Restart);
            Btn("BT_Home", c, play.BT_Home);
        }
        Btn("BT_Resume", pause, play.BT_Resume);
        Btn("BT_RateUS_YES", play.RateUS_Can, play.BT_RateUS_YES);
        Btn("BT_RateUS_Later", play.RateUS_Can, play.BT_RateUS_Later);
        Btn("BT_RateUS_Never", play.RateUS_Can, play.BT_RateUS_Never);
        Txt("NewCar_TXT", play.NewCar_Can, "New car unlocked");
        Btn("BT_NewCarUnlocked_OK", play.NewCar_Can, play.BT_NewCarUnlocked_OK);

        play.Selected_Car = cars;
        // ResetCar_USER moves a car to this point, half a unit above the origin, and sets its
        // speed to zero.
        Obj("CAR_RESET_POS").transform.localPosition = new Vector3(0, 0.5f, 0);
        RCC_Camera camera = Add<RCC_Camera>("RCC_Camera");
        Add<RCC_UIDashboardButton>("Gear", race);
        // The lambda captures this build's camera and switches it between TPS and FPS.
        Btn("Change_Camera", race, () =>
        {
            if (camera.cameraMode == RCC_Camera.CameraMode.TPS)
                camera.ChangeCamera_First();
            else
                camera.ChangeCamera_Default();
        });

        // The tracks are built before Level_Manager, which receives them as Lvl_Track; index 0 is
        // Track_1.
        GameObject[] tracks = Enumerable.Range(1, 10).Select(Track).ToArray();
        Level_Manager levels = Add<Level_Manager>("Level_Manager");
        levels.Checkpoint_TXT_Obj = checkpointText;
        levels.HitBar_Object = hitBar;
        // Sky_1 to Sky_4.
        levels.Sky = Mats("Sky_", 4);
        levels.Dir_Light = Obj("Directional Light");
        levels.Lvl_Track = tracks;
    }

    // A track, hidden until Level_Manager opens it: a finish line (levels 1 to 3) or checkpoints
    // in order, save points, a hammer, a mine, a pole, spinners and a rock trap.
    static GameObject Track(int level)
    {
        GameObject track = Obj("Track_" + level, null, false);
        // Levels 1 to 3 end at a Finish collider. The others use three checkpoints, hidden at
        // first, at z 100, 200 and 300.
        if (level <= 3)
            Add<LVL_Complete_CHK>("Finish", track.transform).gameObject.AddComponent<Collider>();
        else
        {
            CheckPoint_Sequence sequence = Add<CheckPoint_Sequence>("CheckPoints", track.transform);
            sequence.CheckPOINT = Enumerable.Range(1, 3).Select(i =>
            {
                GameObject point = Obj("CheckPoint_" + i, sequence, false, 100 * i);
                point.AddComponent<CheckPoint_Collect>();
                point.AddComponent<Collider>();
                return point;
            }).ToArray();
        }
        string[] savePoints = { "SavePoint_1", "SavePoint_FPS", "SavePoint_Normal" };
        for (int i = 0; i < 3; i++)
        {
            RESET_LAST_POINT save = Add<RESET_LAST_POINT>(savePoints[i], track.transform);
            // The save points sit at z 50, 150 and 250. The second sets CAM_FPS, the third
            // CAM_NORMAL, and the first neither.
            save.transform.localPosition = new Vector3(0, 0.5f, 50 + 100 * i);
            save.Save_Particle = Obj("Save_Particle", save);
            save.Save_Particle.AddComponent<ParticleSystem>();
            save.CAM_FPS = i == 1;
            save.CAM_NORMAL = i == 2;
        }
        GameObject hammer = Obj("Hammer", track.transform, true, 80);
        // The hammer sits at z 80, tilted 80 degrees about x.
        hammer.transform.localEulerAngles = new Vector3(80, 0, 0);
        hammer.AddComponent<Move_Hammer>().value = 1;
        Over_Collision hit = hammer.AddComponent<Over_Collision>();
        hit.Hit_Object = true;
        // Every track's hammer shares the one spark prefab from Register.
        hit.SparkPrticle = spark;
        // The mine is left at the track's origin.
        Add<Over_Collision>("Mine", track.transform).Blast = true;
        Move_Pole pole = Add<Move_Pole>("Pole", track.transform);
        pole.transform.localPosition = new Vector3(0, 3, 120);
        pole.value = 3;
        Add<Rotate_OBJ>("Spinner", track.transform);
        Add<Rotate_OBJ_X>("Spinner_X", track.transform);
        Rock_Fall trap = Add<Rock_Fall>("Rock_Trap", track.transform);
        // The rock starts inactive with a kinematic Rigidbody.
        trap.Rock_Obj = Obj("Rock", trap, false);
        trap.Rock_Obj.AddComponent<Rigidbody>().isKinematic = true;
        return track;
    }
}
