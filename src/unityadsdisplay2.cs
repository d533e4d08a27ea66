using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

public class unityadsdisplay2 : MonoBehaviour
{
    public bool addisp = false;

    //to attach to earn coins button
    public void freecoins()
    {
        // Unlike unityadsdisplay1, initialises on every tap without checking whether Ads is
        // already initialised.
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
        // Waits every frame until an ad is ready; there is no timeout or cancel.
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
                // Clearing addisp first keeps a second Finished callback from paying coins twice.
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
