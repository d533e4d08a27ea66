using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

public class unityadsdisplay3 : MonoBehaviour
{
    public bool addisp = false;

    /// <summary>
    /// Requests an ad as soon as this object starts, with no tap needed.
    /// </summary>
    void Start()
    {
        freecoins();
    }
    //to attach to earn coins button
    public void freecoins()
    {
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);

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
        // Spins each frame until ready, so the ad may appear long after the screen opens.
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
                // The reward is paid once per request; addisp is reset before WatchAVideo_ToCoins
                // runs.
                if (addisp)
                {
                    addisp = false;

                    Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", true);

                    Script_Main.Script_Main_Reference.WatchAVideo_ToCoins();
                }

                break;

            case ShowResult.Skipped:
                break;

            case ShowResult.Failed:
                break;
        }
    }
}
