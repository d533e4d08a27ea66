/*
 * Resets the SharkLevelPopup, RatePopup, FromWin and MenuAd flags to 0 and counts each run in
 * SceneLoadCount. It then waits two seconds of scaled time before loading MainMenu.
 */
using UnityEngine;
using System.Collections;

public class AutoLoadMenuScene : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

        PlayerPrefs.SetInt("SharkLevelPopup", 0);
        PlayerPrefs.SetInt("RatePopup", 0);
        // A missing key starts the count at 1; otherwise it rises by one, e.g. 3 becomes 4.
        if (!PlayerPrefs.HasKey("SceneLoadCount"))
        {
            PlayerPrefs.SetInt("SceneLoadCount", 1);
        }
        else
        if (PlayerPrefs.HasKey("SceneLoadCount"))
        {
            PlayerPrefs.SetInt("SceneLoadCount", PlayerPrefs.GetInt("SceneLoadCount") + 1);
        }
        PlayerPrefs.SetInt("FromWin",0);
        PlayerPrefs.SetInt("MenuAd", 0);
        StartCoroutine(LoadMenuScene(2.0f));
    }

    IEnumerator LoadMenuScene(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        Application.LoadLevel("MainMenu");
    }
}
