/*
 * Opens the next scene in the background and lets it activate only after a timed progress counter
 * reaches 99. The CHK_HOME flag picks the splash scene or the play scene, and it is cleared so the
 * next load defaults to play.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Loading_Script : MonoBehaviour
{
    AsyncOperation async;


    public Image Fill_Bar;
    float counter;
    public Text Count_TXT;

    void Start()
    {
        Time.timeScale = 1.0f;
        if (PlayerPrefs.GetInt("MUSIC") == 0)
        {
            AudioListener.volume = 1.0f;
            GameObject go = GameObject.Find("SOUND");
            if (go)
            {
                go.GetComponent<Sound_Manager>().BG_Play();
            }
        }

        if (PlayerPrefs.GetInt("CHK_HOME") == 1)
        {
            async = Application.LoadLevelAsync("Splash");
        }
        else
        {
            async = Application.LoadLevelAsync("PlayArea_Final");
        }
        
        // Holding activation lets the counter finish even when the scene is ready first.
        async.allowSceneActivation = false;
        PlayerPrefs.SetInt("CHK_HOME", 0);
        StartCoroutine(LoadNewScene());
    }

    void Update()
    {
        Count_TXT.text = "LOADING..." + "            " + counter + "%";
        Fill_Bar.fillAmount = counter / 100.0f;
    }

    /// <summary>
    /// Each pass waits at least a frame, adds 1 and starts a fresh copy of itself, so the bar moves
    /// about one percent per frame whatever the real load progress.
    /// </summary>
    IEnumerator LoadNewScene()
    {
        yield return new WaitForSeconds(0.003f);
        counter += 1.0f;

        if (counter >= 99)
        {
            async.allowSceneActivation = true;
            StopCoroutine(LoadNewScene());
        }
        else
        {
            StartCoroutine(LoadNewScene());
        }

    }
}
