using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

/// <summary>
/// Shows a rewarded video and grants the reward through Ui_Scripts only when the ad reports
/// Finished and a request is pending.
/// </summary>
public class unityadsdisplay1 : MonoBehaviour
{

    public bool addisp = false;


    // Use this for initialization
    void Start()
    {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
    }

    //to attach to earn coins button
    public void freecoins()
    {
        if (!(Advertisement.isInitialized))
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);
        }

        addisp = true;

        Loadads();
    }

    public void Loadads()
    {
        // A second tap replaces the ad still waiting, so one request shows one ad.
        StopAllCoroutines();
        StartCoroutine(ShowAdWhenReady());

    }

    private IEnumerator ShowAdWhenReady()// Coroutine
    {
        // Polls once per frame with no timeout, so if no ad ever becomes ready the coroutine never
        // ends.
        while (!Advertisement.IsReady())
        {
            yield return null;
        }

        // Directly play the video ad with the Android platform's rewardedVideo ad placementId
        Advertisement.Show("rewardedVideo", new ShowOptions()
        {

            resultCallback = HandleAdResult
        });

    }

    private void HandleAdResult(ShowResult result)
    {



        switch (result)
        {
            case ShowResult.Finished:
                // The flag makes one finished ad grant one reward; it is cleared before granting
                // so a repeated callback grants nothing.
                if (addisp)
                {
                    addisp = false;

                    Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);

                    Ui_Scripts.ui_Scri_ref.Watch_A_Video();


                }

                break;

            // Skipped and failed ads grant nothing and leave addisp set.
            case ShowResult.Skipped:
                break;

            case ShowResult.Failed:
                break;
        }
    }
}
