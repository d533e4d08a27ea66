/*
 * Runs when the level-complete panel is enabled. It hides the gameplay UI, records progress and
 * the reward in PlayerPrefs, fills in the shot-type counters from Script_Main and shows p1 to p3.
 * On levels 2, 5 and 8 it opens a rate prompt after 1.5 seconds unless the player has already
 * answered one, and Rate records that answer.
 */
using UnityEngine;

public class Lev_Incscript : MonoBehaviour
{


    public GameObject cf;
    public GameObject guilayout_;
    public GameObject pausebtn;
    public GameObject cancas_;
    public GameObject Dinoname;
    public GameObject RateGameui;
    public GameObject Headshot;
    public GameObject Heartshot;
    public GameObject lungshot;
    public GameObject brainshot;
    public GameObject p1;
    public GameObject p2;
    public GameObject p3;
    public bool ucanrate;
    public GameObject Thankyou_text;
    void OnEnable()
    {
       Dinoname.SetActive(false);
        // Unlocks one level only when the finished level is at or beyond the current maximum. For
        // example, Lev 3 with MaxLev 3 gives MaxLev 4, while replaying Lev 2 with MaxLev 5 leaves
        // it unchanged. Missing keys read as 0.
        if (PlayerPrefs.GetInt("MaxLev")<= PlayerPrefs.GetInt("Lev"))
        {
            PlayerPrefs.SetInt("MaxLev", PlayerPrefs.GetInt("MaxLev") + 1);
        }
        cf.SetActive(false);
        guilayout_.SetActive(false);
        pausebtn.SetActive(false);
        cancas_.SetActive(false);
        PlayerPrefs.SetInt("FromWin", 1);
        // The coins are added on every enable, so replaying a level pays the 1000 again.
        PlayerPrefs.SetInt("TCoins", PlayerPrefs.GetInt("TCoins") + 1000);
        if (PlayerPrefs.GetInt("Lev") == 2 || PlayerPrefs.GetInt("Lev") == 5 || PlayerPrefs.GetInt("Lev") == 8)
        {
            if (PlayerPrefs.GetInt("Rate")==0)
            {
                Invoke("RateFun", 1.5f);
            }
        }
        Headshot.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.Headshots.ToString();
        Heartshot.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.Heartshot.ToString();
        lungshot.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.Lungshot.ToString();
        brainshot.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.Brainshot.ToString();

        
            p1.SetActive(true);
            p2.SetActive(true);
            p3.SetActive(true);
       
    }
    void RateFun()
    {

        RateGameui.SetActive(true);
        
    }
    public void Rate()
    {

        if (ucanrate)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.dinosaurhunter2019");
        }
        else
        {
            Thankyou_text.SetActive(true);
        }
        RateGameui.SetActive(false);
        // Rate is set on both branches, so OnEnable does not schedule the prompt again after the
        // player answers.
        PlayerPrefs.SetInt("Rate", 1);
    }
}
