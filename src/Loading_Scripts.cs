/*
 * Drives the loading screen. It picks a random fact and fills a bar each frame, pausing once for 2
 * seconds, and loads the GamePlay scene when the bar is full.
 */
using UnityEngine;

public class Loading_Scripts : MonoBehaviour {

    public GameObject facts_text;

    public GameObject Loadbar;

    public GameObject LoadbarNumperce;

    bool stop;

    void Start()
    {
        facts_text.GetComponent<UILabel>().text = Facts[Random.Range(0, Facts.Length)];
        // The integer Random.Range excludes its maximum, so the pause starts after 1 or 2 seconds.
        Invoke("Stop_",  Random.Range(1,3));
    }

    public string[] Facts;

    void Stop_()
    {
        stop = true;

        Invoke("Start_", 2f);

    }

    void Start_()
    {
        stop = false;
    }

    void Update()
    {
        if (!stop)
        {
            // The fill grows by 0.007 each frame, so about 143 running frames fill the bar.
            Loadbar.GetComponent<UISprite>().fillAmount += 0.007f;

            if (Loadbar.GetComponent<UISprite>().fillAmount >= 1)
            {
                Application.LoadLevel("GamePlay");
            }
        }

        double j = Loadbar.GetComponent<UISprite>().fillAmount;

        j *= 100.0f;
        // Truncation drops the fraction, so a fill of 0.4567 gives 45.67, then 45, shown as "45%".
        j = System.Math.Truncate(j);

        LoadbarNumperce.GetComponent<UILabel>().text = j.ToString() + "%";
    }
}
