/*
 * Sets up the current level when the scene starts. It reads the level number saved under LVL_NO
 * and enables the matching track object. For levels 1 to 10 it writes the time limit and coin
 * reward into PlayArea's static fields and sets the skybox, ambient light and which hazard and
 * checkpoint UI objects appear. Start first hides the hit bar and checkpoint text, so only levels
 * that turn them back on show them. PlayArea also assigns timeLeft and LVL_Coin in its own Start.
 */
using UnityEngine;

public class Level_Manager : MonoBehaviour
{
    public GameObject Checkpoint_TXT_Obj;
    public GameObject HitBar_Object;
    /// <summary>
    /// Indexed directly by level; levels use entries 0 to 3, so the array needs at least four
    /// materials.
    /// </summary>
    public Material[] Sky;
    /// <summary>
    /// Track roots in level order; level n uses element n - 1.
    /// </summary>
    public GameObject[] Lvl_Track;

    public GameObject Dir_Light;
        
    // Use this for initialization
    void Start ()
    {
        HitBar_Object.SetActive(false);
        Checkpoint_TXT_Obj.SetActive(false);
        LVL_Track_Enable();
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void LVL_Track_Enable()
    {
        // LVL_NO is 1-based. The default 0 for a missing key, or a value above the array length,
        // makes the index below throw.
        int i = PlayerPrefs.GetInt("LVL_NO");
        

        // A null slot is skipped, so a level can run without its own track object.
        if (Lvl_Track[i - 1] != null)
        {
            Lvl_Track[i - 1].SetActive(true);
        }

        // Integer Random.Range excludes the upper bound, so level 1 pays 250 to 299 coins. Each
        // block stands alone, and a level outside 1 to 10 leaves the PlayArea values and lighting
        // untouched.
        if (i == 1)
        {
            PlayArea.timeLeft = 65.0f;
            PlayArea.LVL_Coin = Random.Range(250, 300);
            RenderSettings.skybox = Sky[1];
            RenderSettings.ambientLight = Color.gray;
        }
        if (i == 2)
        {
            PlayArea.timeLeft = 80.0f;
            PlayArea.LVL_Coin = Random.Range(370, 420);
            RenderSettings.skybox = Sky[1];
            RenderSettings.ambientLight = Color.gray;
        }
        if (i == 3)
        {
            PlayArea.timeLeft = 75.0f;
            PlayArea.LVL_Coin = Random.Range(450, 530);
            RenderSettings.skybox = Sky[0];
            RenderSettings.ambientLight = Color.gray;
            // Level 3 shows the hit bar but not the checkpoint text.
            HitBar_Object.SetActive(true);
        }
        if (i == 4)
        {
            PlayArea.timeLeft = 85.0f;
            PlayArea.LVL_Coin = Random.Range(550, 620);
            RenderSettings.skybox = Sky[1];
            HitBar_Object.SetActive(true);
            Checkpoint_TXT_Obj.SetActive(true);
            RenderSettings.ambientLight = Color.gray;
        }
        if (i == 5)
        {
            PlayArea.timeLeft = 95.0f;
            PlayArea.LVL_Coin = Random.Range(650, 750);
            RenderSettings.skybox = Sky[3];
            Checkpoint_TXT_Obj.SetActive(true);
            RenderSettings.ambientLight = Color.gray;
        }
        if (i == 6)
        {
            PlayArea.timeLeft = 110.0f;
            PlayArea.LVL_Coin = Random.Range(800, 920);
            RenderSettings.skybox = Sky[2];
            HitBar_Object.SetActive(true);
            Checkpoint_TXT_Obj.SetActive(true);
            // Levels 6 and 8 switch off the directional light and leave ambient light as the scene
            // set it.
            Dir_Light.SetActive(false);
        }
        if (i == 7)
        {
            PlayArea.timeLeft = 120.0f;
            PlayArea.LVL_Coin = Random.Range(925, 1050);
            RenderSettings.skybox = Sky[1];
            Checkpoint_TXT_Obj.SetActive(true);
            RenderSettings.ambientLight = Color.gray;
        }
        if (i == 8)
        {
            PlayArea.timeLeft = 130.0f;
            PlayArea.LVL_Coin = Random.Range(1100, 1300);
            RenderSettings.skybox = Sky[2];
            HitBar_Object.SetActive(true);
            Checkpoint_TXT_Obj.SetActive(true);
            Dir_Light.SetActive(false);

        }

        if (i == 9)
        {
            PlayArea.timeLeft = 140.0f;
            PlayArea.LVL_Coin = Random.Range(1320, 1500);
            RenderSettings.skybox = Sky[0];
            HitBar_Object.SetActive(true);
            Checkpoint_TXT_Obj.SetActive(true);
            RenderSettings.ambientLight = Color.gray;

        }
        if (i == 10)
        {
            PlayArea.timeLeft = 150.0f;
            PlayArea.LVL_Coin = Random.Range(1500, 1800);
            RenderSettings.skybox = Sky[1];
            HitBar_Object.SetActive(true);
            Checkpoint_TXT_Obj.SetActive(true);
            RenderSettings.ambientLight = Color.gray;
        }
    }

}
