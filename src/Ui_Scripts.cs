/*
 * Drives a menu scene by switching which screen object is visible, keeping a gun-selection view in
 * step with whichever gun model is active, and turning button presses into PlayerPrefs writes for
 * coins, gun unlocks, sound and the chosen gun. Shared state lives in PlayerPrefs keys (TCoins,
 * sound, SelGun, the per-gun unlock keys and the G1 to G13 progress floats) and in the
 * ureGunselectionWrong flag, which Buy_weapon and Watch_A_Video set and TouchTostart reads. Every
 * frame Update scans AllGuns_ in index order, and the first active model decides the label, camera
 * spot and stat panels. Setmygun_Plyerprefs, Buy_weapon and Watch_A_Video use the same in-order
 * scan to decide which gun a press refers to. Start picks the opening screen from saved flags and
 * runs again whenever Back_FromLevelsel is pressed.
 */
using UnityEngine;

public class Ui_Scripts : MonoBehaviour
{

    /// <summary>
    /// Static handle to the instance whose Awake ran last; with more than one instance loaded, only
    /// the latest is reachable through it.
    /// </summary>
    public static Ui_Scripts ui_Scri_ref;

    /// <summary>
    /// Screens by who shows them: 0 by Claim_btn and later launches, 1 by Play_btn, 2 by
    /// Gun_Selection, 3 by Settings_, 4 on the first launch, 5 by Rate_ok. The array needs at least
    /// six entries, and each switch first hides every entry before showing one.
    /// </summary>
    public GameObject[] UI_ScreensAll;

    /// <summary>
    /// Parallel to All_Gun_Names and gunplaces by index. Update reads up to index 13 when the
    /// earlier models are inactive, so this array needs at least fourteen entries.
    /// </summary>
    public GameObject[] AllGuns_;
    public GameObject[] Dinosaur_All;
    public GameObject[] gunplaces;
    public GameObject[] Gunssprites;
    public GameObject MmShooter1, mmShooter2, GunSelectionShooter, BgScreen_, Musicon, Musicoff, SoundOn, soundoff;
    /// <summary>
    /// Gate for TouchTostart: when true it saves the gun and loads the next scene, otherwise it
    /// hands off to unlockguns. Buy_weapon and Watch_A_Video set it to true when they unlock a gun.
    /// </summary>
    public bool ureGunselectionWrong;
    public GameObject Cost_gun_btn, TouchGunselect;
    public string[] All_Gun_Names;
    public GameObject GunNameHold;
    public GameObject Camera_Ui;
    public GameObject bgMusic;
    public GameObject Mm_dino1, Mm_Dino2, Mm_dino3;
    /// <summary>
    /// The four stat panels each carry a GunDetails_script that Update points at the current gun.
    /// The first child of watchtoUnlock carries the UISprite that shows video progress.
    /// </summary>
    public GameObject accuracy, firerate, reloadtime, magazine, watchtoUnlock, _MenuAdd;

    /// <summary>
    /// Start and continuebtn_Fun always leave exactly one of these two active.
    /// </summary>
    public GameObject playbtn, continuebtn;
    /// <summary>
    /// Runs before Start, so ui_Scri_ref and the coin floor are in place before any screen logic
    /// reads them.
    /// </summary>
    private void Awake()
    {
        ui_Scri_ref = this;
        // An unset key reads as 0, so a first launch gets 1000 coins. Any saved balance at or
        // below 100 is also raised to 1000 on load; for example, 80 becomes 1000, while 101 is
        // kept.
        if (PlayerPrefs.GetInt("TCoins") <= 100)
        {
            PlayerPrefs.SetInt("TCoins", 1000);
        }
    }

    /// <summary>
    /// Hides every object in Gunssprites; nothing here shows them again.
    /// </summary>
    public void Guns_sprites()
    {
        for (int i = 0; i < Gunssprites.Length; i++)
        {
            Gunssprites[i].SetActive(false);
        }
    }
    /// <summary>
    /// Swaps the continue button back to the play button, undoing the first-run choice made in
    /// Start.
    /// </summary>
    public void continuebtn_Fun()
    {
        continuebtn.SetActive(false);
        playbtn.SetActive(true);

    }
    void Start()
    {

        // The continue button shows only while PlayBt is still 0 and the static startbutton string
        // equals "true" exactly; any other value, including null, takes the else branch.
        if (PlayerPrefs.GetInt("PlayBt") == 0 && OBMENOReadXML.startbutton == "true")
        {
            continuebtn.SetActive(true);
            playbtn.SetActive(false);

            // Storing 1 makes this branch fire once per saved profile, and Back_FromLevelsel's
            // re-run of Start will not bring the continue button back.
            PlayerPrefs.SetInt("PlayBt", 1);
        }
        else
        {
            continuebtn.SetActive(false);
            playbtn.SetActive(true);
        }
        // FromWin chooses between a normal opening and a jump straight to screen 1.
        if (PlayerPrefs.GetInt("FromWin") == 0)
        {
            // Bonus is 0 only until the first normal opening, so screen 4 shows once and screen 0
            // on every later opening.
            if (PlayerPrefs.GetInt("Bonus") == 1)
            {
                for (int r = 0; r < UI_ScreensAll.Length; r++)
                {
                    UI_ScreensAll[r].SetActive(false);
                }
                UI_ScreensAll[0].SetActive(true);
            }
            else
            {
                // The flag is stored before the screen is shown, so leaving the app while screen 4
                // is up still counts it as seen.
                PlayerPrefs.SetInt("Bonus", 1);
                for (int r = 0; r < UI_ScreensAll.Length; r++)
                {
                    UI_ScreensAll[r].SetActive(false);
                }
                UI_ScreensAll[4].SetActive(true);
            }
        }
        else
        {
            // The flag is cleared before the jump, so the next Start, including one from
            // Back_FromLevelsel, takes the normal opening path.
            PlayerPrefs.SetInt("FromWin", 0);
            for (int r = 0; r < UI_ScreensAll.Length; r++)
            {
                UI_ScreensAll[r].SetActive(false);
            }

            // Play_btn also plays the click sound when sound is on, so this path can make a click
            // with no press.
            Play_btn();

        }

        // A sound value of 0 means on, and an unset key reads 0, so sound starts on. The on and
        // off state is applied through bgMusic's AudioListener, not through an AudioSource.
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            bgMusic.GetComponent<AudioListener>().enabled = true;
        }
        else
        {
            bgMusic.GetComponent<AudioListener>().enabled = false;
        }


        // Shows _MenuAdd once per saved profile, and only on a launch where
        // OBMENOReadXML.IsInternetAvailable returns true; offline launches leave MenuAd at 0, so
        // the next online launch can still show it.
        if (OBMENOReadXML.IsInternetAvailable() && PlayerPrefs.GetInt("MenuAd") == 0)
        {
            PlayerPrefs.SetInt("MenuAd", 1);
            _MenuAdd.SetActive(true);
        }
    }
    /// <summary>
    /// Switches to screen 5 before asking the platform to open a URL.
    /// </summary>
    public void Rate_ok()
    {
        for (int r = 0; r < UI_ScreensAll.Length; r++)
        {
            UI_ScreensAll[r].SetActive(false);
        }
        UI_ScreensAll[5].SetActive(true);

        Application.OpenURL(" ");
    }

    /// <summary>
    /// Returns to screen 0; it is the way out of the screen-4 opening that Start shows once.
    /// </summary>
    public void Claim_btn()
    {
        for (int r = 0; r < UI_ScreensAll.Length; r++)
        {
            UI_ScreensAll[r].SetActive(false);
        }
        UI_ScreensAll[0].SetActive(true);
    }
    /// <summary>
    /// Shows screen 1. Start and Back_FomGunsele also call it, so the click sound below runs on
    /// those paths too.
    /// </summary>
    public void Play_btn()
    {
        for (int r = 0; r < UI_ScreensAll.Length; r++)
        {
            UI_ScreensAll[r].SetActive(false);
        }
        UI_ScreensAll[1].SetActive(true);
        // Update rewrites this every frame from screen 2's state, so this line only matters for
        // the current frame.
        GunSelectionShooter.SetActive(false);
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            // Needs an object tagged Btn that has an AudioSource. FindGameObjectWithTag returns
            // null when none is found, and the GetComponent call then throws.
            GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Shows screen 2 and the gun-selection shooter together; Update keeps the shooter on for as
    /// long as screen 2 stays active.
    /// </summary>
    public void Gun_Selection()
    {
        for (int r = 0; r < UI_ScreensAll.Length; r++)
        {
            UI_ScreensAll[r].SetActive(false);
        }
        UI_ScreensAll[2].SetActive(true);
        GunSelectionShooter.SetActive(true);

        if (PlayerPrefs.GetInt("sound") == 0)
        {
            GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
        }
    }




    /// <summary>
    /// Polls every frame and does no change detection, so the label, camera and panel writes repeat
    /// each frame even when the selected gun has not changed.
    /// </summary>
    void Update()
    {
        // Ties GunSelectionShooter to screen 2, overriding whatever Play_btn or Gun_Selection set
        // earlier in the frame.
        if (UI_ScreensAll[2].activeSelf)
        {
            GunSelectionShooter.SetActive(true);
        }
        else
        {
            GunSelectionShooter.SetActive(false);
        }
        // Only the first active model in index order counts; if models 3 and 5 are both active,
        // the branch for 3 runs and 5 is ignored.
        if (AllGuns_[0].activeSelf)
        {
            // Appending "" turns a null name into an empty label text instead of passing null.
            GunNameHold.GetComponent<UILabel>().text = All_Gun_Names[0] + "";
            // The world position of gunplaces[0] is assigned as the camera's local position.
            Camera_Ui.transform.localPosition = gunplaces[0].transform.position;
            // All four panels get the same index, so accuracy, fire rate, reload and magazine
            // always describe the same gun.
            accuracy.GetComponent<GunDetails_script>().Index__ = 0;
            firerate.GetComponent<GunDetails_script>().Index__ = 0;
            reloadtime.GetComponent<GunDetails_script>().Index__ = 0;
            magazine.GetComponent<GunDetails_script>().Index__ = 0;

            // Each panel gets False_all first and then has only its Guns entry for this index set
            // to true; the same pair repeats for all four panels.
            accuracy.GetComponent<GunDetails_script>().False_all();
            accuracy.GetComponent<GunDetails_script>().Guns[0] = true;
            firerate.GetComponent<GunDetails_script>().False_all();
            firerate.GetComponent<GunDetails_script>().Guns[0] = true;
            reloadtime.GetComponent<GunDetails_script>().False_all();
            reloadtime.GetComponent<GunDetails_script>().Guns[0] = true;
            magazine.GetComponent<GunDetails_script>().False_all();
            magazine.GetComponent<GunDetails_script>().Guns[0] = true;

        }
        else if (AllGuns_[1].activeSelf)
        {
            // Branches 1 to 13 repeat branch 0 with their own index. A new gun needs a branch here
            // and in Setmygun_Plyerprefs, Buy_weapon and Watch_A_Video, plus entries in the
            // parallel arrays.
            GunNameHold.GetComponent<UILabel>().text = All_Gun_Names[1] + "";
            Camera_Ui.transform.localPosition = gunplaces[1].transform.position;
            accuracy.GetComponent<GunDetails_script>().Index__ = 1;
            firerate.GetComponent<GunDetails_script>().Index__ = 1;
            reloadtime.GetComponent<GunDetails_script>().Index__ = 1;
            magazine.GetComponent<GunDetails_script>().Index__ = 1;

            accuracy.GetComponent<GunDetails_script>().False_all();
            accuracy.GetComponent<GunDetails_script>().Guns[1] = true;
            firerate.GetComponent<GunDetails_script>().False_all();
            firerate.GetComponent<GunDetails_script>().Guns[1] = true;
            reloadtime.GetComponent<GunDetails_script>().False_all();
            reloadtime.GetComponent<GunDetails_script>().Guns[1] = true;
            magazine.GetComponent<GunDetails_script>().False_all();
            magazine.GetComponent<GunDetails_script>().Guns[1] = true;
        }
        else if (AllGuns_[2].activeSelf)
        {
            GunNameHold.GetComponent<UILabel>().text = All_Gun_Names[2] + "";
            Camera_Ui.transform.localPosition = gunplaces[2].transform.position;
            accuracy.GetComponent<GunDetails_script>().Index__ = 2;
            firerate.GetComponent<GunDetails_script>().Index__ = 2;
            reloadtime.GetComponent<GunDetails_script>().Index__ = 2;
            magazine.GetComponent<GunDetails_script>().Index__ = 2;

            accuracy.GetComponent<GunDetails_script>().False_all();
            accuracy.GetComponent<GunDetails_script>().Guns[2] = true;
            firerate.GetComponent<GunDetails_script>().False_all();
            firerate.GetComponent<GunDetails_script>().Guns[2] = true;
            reloadtime.GetComponent<GunDetails_script>().False_all();
            reloadtime.GetComponent<GunDetails_script>().Guns[2] = true;
            magazine.GetComponent<GunDetails_script>().False_all();
            magazine.GetComponent<GunDetails_script>().Guns[2] = true;
        }
        else if (AllGuns_[3].activeSelf)
        {
            GunNameHold.GetComponent<UILabel>().text = All_Gun_Names[3] + "";
            Camera_Ui.transform.localPosition = gunplaces[3].transform.position;
            accuracy.GetComponent<GunDetails_script>().Index__ = 3;
            firerate.GetComponent<GunDetails_script>().Index__ = 3;
            reloadtime.GetComponent<GunDetails_script>().Index__ = 3;
            magazine.GetComponent<GunDetails_script>().Index__ = 3;

            accuracy.GetComponent<GunDetails_script>().False_all();
            accuracy.GetComponent<GunDetails_script>().Guns[3] = true;
            firerate.GetComponent<GunDetails_script>().False_all();
            firerate.GetComponent<GunDetails_script>().Guns[3] = true;
            reloadtime.GetComponent<GunDetails_script>().False_all();
            reloadtime.GetComponent<GunDetails_script>().Guns[3] = true;
            magazine.GetComponent<GunDetails_script>().False_all();
            magazine.GetComponent<GunDetails_script>().Guns[3] = true;
        }
        else if (AllGuns_[4].activeSelf)
        {
            GunNameHold.GetComponent<UILabel>().text = All_Gun_Names[4] + "";
            Camera_Ui.transform.localPosition = gunplaces[4].transform.position;
            accuracy.GetComponent<GunDetails_script>().Index__ = 4;
            firerate.GetComponent<GunDetails_script>().Index__ = 4;
            reloadtime.GetComponent<GunDetails_script>().Index__ = 4;
            magazine.GetComponent<GunDetails_script>().Index__ = 4;

            accuracy.GetComponent<GunDetails_script>().False_all();
            accuracy.GetComponent<GunDetails_script>().Guns[4] = true;
            firerate.GetComponent<GunDetails_script>().False_all();
            firerate.GetComponent<GunDetails_script>().Guns[4] = true;
            reloadtime.GetComponent<GunDetails_script>().False_all();
            reloadtime.GetComponent<GunDetails_script>().Guns[4] = true;
            magazine.GetComponent<GunDetails_script>().False_all();
            magazine.GetComponent<GunDetails_script>().Guns[4] = true;
        }
        else if (AllGuns_[5].activeSelf)
        {
            GunNameHold.GetComponent<UILabel>().text = All_Gun_Names[5] + "";
            Camera_Ui.transform.localPosition = gunplaces[5].transform.position;
            accuracy.GetComponent<GunDetails_script>().Index__ = 5;
            firerate.GetComponent<GunDetails_script>().Index__ = 5;
            reloadtime.GetComponent<GunDetails_script>().Index__ = 5;
            magazine.GetComponent<GunDetails_script>().Index__ = 5;

            accuracy.GetComponent<GunDetails_script>().False_all();
            accuracy.GetComponent<GunDetails_script>().Guns[5] = true;
            firerate.GetComponent<GunDetails_script>().False_all();
            firerate.GetComponent<GunDetails_script>().Guns[5] = true;
            reloadtime.GetComponent<GunDetails_script>().False_all();
            reloadtime.GetComponent<GunDetails_script>().Guns[5] = true;
            magazine.GetComponent<GunDetails_script>().False_all();
            magazine.GetComponent<GunDetails_script>().Guns[5] = true;
        }
        else if (AllGuns_[6].activeSelf)
        {
            GunNameHold.GetComponent<UILabel>().text = All_Gun_Names[6] + "";
            Camera_Ui.transform.localPosition = gunplaces[6].transform.position;
            accuracy.GetComponent<GunDetails_script>().Index__ = 6;
            firerate.GetComponent<GunDetails_script>().Index__ = 6;
            reloadtime.GetComponent<GunDetails_script>().Index__ = 6;
            magazine.GetComponent<GunDetails_script>().Index__ = 6;

            accuracy.GetComponent<GunDetails_script>().False_all();
            accuracy.GetComponent<GunDetails_script>().Guns[6] = true;
            firerate.GetComponent<GunDetails_script>().False_all();
            firerate.GetComponent<GunDetails_script>().Guns[6] = true;
            reloadtime.GetComponent<GunDetails_script>().False_all();
            reloadtime.GetComponent<GunDetails_script>().Guns[6] = true;
            magazine.GetComponent<GunDetails_script>().False_all();
            magazine.GetComponent<GunDetails_script>().Guns[6] = true;
        }
        else if (AllGuns_[7].activeSelf)
        {
            GunNameHold.GetComponent<UILabel>().text = All_Gun_Names[7] + "";
            Camera_Ui.transform.localPosition = gunplaces[7].transform.position;
            accuracy.GetComponent<GunDetails_script>().Index__ = 7;
            firerate.GetComponent<GunDetails_script>().Index__ = 7;
            reloadtime.GetComponent<GunDetails_script>().Index__ = 7;
            magazine.GetComponent<GunDetails_script>().Index__ = 7;

            accuracy.GetComponent<GunDetails_script>().False_all();
            accuracy.GetComponent<GunDetails_script>().Guns[7] = true;
            firerate.GetComponent<GunDetails_script>().False_all();
            firerate.GetComponent<GunDetails_script>().Guns[7] = true;
            reloadtime.GetComponent<GunDetails_script>().False_all();
            reloadtime.GetComponent<GunDetails_script>().Guns[7] = true;
            magazine.GetComponent<GunDetails_script>().False_all();
            magazine.GetComponent<GunDetails_script>().Guns[7] = true;
        }
        else if (AllGuns_[8].activeSelf)
        {
            GunNameHold.GetComponent<UILabel>().text = All_Gun_Names[8] + "";
            Camera_Ui.transform.localPosition = gunplaces[8].transform.position;
            accuracy.GetComponent<GunDetails_script>().Index__ = 8;
            firerate.GetComponent<GunDetails_script>().Index__ = 8;
            reloadtime.GetComponent<GunDetails_script>().Index__ = 8;
            magazine.GetComponent<GunDetails_script>().Index__ = 8;

            accuracy.GetComponent<GunDetails_script>().False_all();
            accuracy.GetComponent<GunDetails_script>().Guns[8] = true;
            firerate.GetComponent<GunDetails_script>().False_all();
            firerate.GetComponent<GunDetails_script>().Guns[8] = true;
            reloadtime.GetComponent<GunDetails_script>().False_all();
            reloadtime.GetComponent<GunDetails_script>().Guns[8] = true;
            magazine.GetComponent<GunDetails_script>().False_all();
            magazine.GetComponent<GunDetails_script>().Guns[8] = true;
        }
        else if (AllGuns_[9].activeSelf)
        {
            GunNameHold.GetComponent<UILabel>().text = All_Gun_Names[9] + "";
            Camera_Ui.transform.localPosition = gunplaces[9].transform.position;
            accuracy.GetComponent<GunDetails_script>().Index__ = 9;
            firerate.GetComponent<GunDetails_script>().Index__ = 9;
            reloadtime.GetComponent<GunDetails_script>().Index__ = 9;
            magazine.GetComponent<GunDetails_script>().Index__ = 9;

            accuracy.GetComponent<GunDetails_script>().False_all();
            accuracy.GetComponent<GunDetails_script>().Guns[9] = true;
            firerate.GetComponent<GunDetails_script>().False_all();
            firerate.GetComponent<GunDetails_script>().Guns[9] = true;
            reloadtime.GetComponent<GunDetails_script>().False_all();
            reloadtime.GetComponent<GunDetails_script>().Guns[9] = true;
            magazine.GetComponent<GunDetails_script>().False_all();
            magazine.GetComponent<GunDetails_script>().Guns[9] = true;
        }
        else if (AllGuns_[10].activeSelf)
        {
            GunNameHold.GetComponent<UILabel>().text = All_Gun_Names[10] + "";
            Camera_Ui.transform.localPosition = gunplaces[10].transform.position;
            accuracy.GetComponent<GunDetails_script>().Index__ = 10;
            firerate.GetComponent<GunDetails_script>().Index__ = 10;
            reloadtime.GetComponent<GunDetails_script>().Index__ = 10;
            magazine.GetComponent<GunDetails_script>().Index__ = 10;

            accuracy.GetComponent<GunDetails_script>().False_all();
            accuracy.GetComponent<GunDetails_script>().Guns[10] = true;
            firerate.GetComponent<GunDetails_script>().False_all();
            firerate.GetComponent<GunDetails_script>().Guns[10] = true;
            reloadtime.GetComponent<GunDetails_script>().False_all();
            reloadtime.GetComponent<GunDetails_script>().Guns[10] = true;
            magazine.GetComponent<GunDetails_script>().False_all();
            magazine.GetComponent<GunDetails_script>().Guns[10] = true;
        }
        else if (AllGuns_[11].activeSelf)
        {
            GunNameHold.GetComponent<UILabel>().text = All_Gun_Names[11] + "";
            Camera_Ui.transform.localPosition = gunplaces[11].transform.position;
            accuracy.GetComponent<GunDetails_script>().Index__ = 11;
            firerate.GetComponent<GunDetails_script>().Index__ = 11;
            reloadtime.GetComponent<GunDetails_script>().Index__ = 11;
            magazine.GetComponent<GunDetails_script>().Index__ = 11;

            accuracy.GetComponent<GunDetails_script>().False_all();
            accuracy.GetComponent<GunDetails_script>().Guns[11] = true;
            firerate.GetComponent<GunDetails_script>().False_all();
            firerate.GetComponent<GunDetails_script>().Guns[11] = true;
            reloadtime.GetComponent<GunDetails_script>().False_all();
            reloadtime.GetComponent<GunDetails_script>().Guns[11] = true;
            magazine.GetComponent<GunDetails_script>().False_all();
            magazine.GetComponent<GunDetails_script>().Guns[11] = true;
        }
        else if (AllGuns_[12].activeSelf)
        {
            GunNameHold.GetComponent<UILabel>().text = All_Gun_Names[12] + "";
            Camera_Ui.transform.localPosition = gunplaces[12].transform.position;
            accuracy.GetComponent<GunDetails_script>().Index__ = 12;
            firerate.GetComponent<GunDetails_script>().Index__ = 12;
            reloadtime.GetComponent<GunDetails_script>().Index__ = 12;
            magazine.GetComponent<GunDetails_script>().Index__ = 12;

            accuracy.GetComponent<GunDetails_script>().False_all();
            accuracy.GetComponent<GunDetails_script>().Guns[12] = true;
            firerate.GetComponent<GunDetails_script>().False_all();
            firerate.GetComponent<GunDetails_script>().Guns[12] = true;
            reloadtime.GetComponent<GunDetails_script>().False_all();
            reloadtime.GetComponent<GunDetails_script>().Guns[12] = true;
            magazine.GetComponent<GunDetails_script>().False_all();
            magazine.GetComponent<GunDetails_script>().Guns[12] = true;
        }
        else if (AllGuns_[13].activeSelf)
        {
            // If none of models 0 to 13 is active, no branch runs and the label, camera and panels
            // keep the values from the last frame that matched.
            GunNameHold.GetComponent<UILabel>().text = All_Gun_Names[13] + "";
            Camera_Ui.transform.localPosition = gunplaces[13].transform.position;
            accuracy.GetComponent<GunDetails_script>().Index__ = 13;
            firerate.GetComponent<GunDetails_script>().Index__ = 13;
            reloadtime.GetComponent<GunDetails_script>().Index__ = 13;
            magazine.GetComponent<GunDetails_script>().Index__ = 13;

            accuracy.GetComponent<GunDetails_script>().False_all();
            accuracy.GetComponent<GunDetails_script>().Guns[13] = true;
            firerate.GetComponent<GunDetails_script>().False_all();
            firerate.GetComponent<GunDetails_script>().Guns[13] = true;
            reloadtime.GetComponent<GunDetails_script>().False_all();
            reloadtime.GetComponent<GunDetails_script>().Guns[13] = true;
            magazine.GetComponent<GunDetails_script>().False_all();
            magazine.GetComponent<GunDetails_script>().Guns[13] = true;
        }

    }






    /// <summary>
    /// Re-running Start applies all its launch checks again. The one-time branches that already
    /// stored PlayBt, Bonus or MenuAd do not fire twice.
    /// </summary>
    public void Back_FromLevelsel()
    {
        Start();
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Play_btn already calls Play on the Btn source when sound is on, so this second call restarts
    /// the same click within one press.
    /// </summary>
    public void Back_FomGunsele()
    {
        Play_btn();
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Called from the start control on the gun screen; what it does depends on
    /// ureGunselectionWrong.
    /// </summary>
    public void TouchTostart()
    {
        if (ureGunselectionWrong)
        {
            // SelGun is written before the scene load is requested, so the stored gun reflects the
            // model active at the moment of the press.
            Setmygun_Plyerprefs();
            Application.LoadLevel("Loading");
        }
        else
        {
            // While the flag is false, the press goes to unlockguns on the object tagged stat;
            // that object must exist and carry GamePlayExample, or this line throws.
            GameObject.FindGameObjectWithTag("stat").GetComponent<GamePlayExample>().unlockguns();
        }
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
        }

    }

    /// <summary>
    /// Shows screen 3; the music and sound toggles below act on objects placed in it.
    /// </summary>
    public void Settings_()
    {
        for (int r = 0; r < UI_ScreensAll.Length; r++)
        {
            UI_ScreensAll[r].SetActive(false);
        }
        UI_ScreensAll[3].SetActive(true);

        if (PlayerPrefs.GetInt("sound") == 0)
        {
            GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
        }
    }
    /// <summary>
    /// Music is switched by enabling bgMusic's AudioSource, and nothing is written to PlayerPrefs,
    /// so Start does not restore the music choice on the next launch.
    /// </summary>
    public void Musiconfun()
    {
        Musicon.SetActive(false);
        Musicoff.SetActive(true);
        bgMusic.GetComponent<AudioSource>().enabled = true;
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Mirror of Musiconfun: swaps the two buttons back and disables the music AudioSource, again
    /// without storing the choice.
    /// </summary>
    public void Musicofffun()
    {
        Musicon.SetActive(true);
        Musicoff.SetActive(false);
        bgMusic.GetComponent<AudioSource>().enabled = false;
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Unlike music, the sound choice is stored, and Start reapplies it through the AudioListener.
    /// Because 0 was just written, the check below always passes and the click plays.
    /// </summary>
    public void sound_onfun()
    {
        SoundOn.SetActive(false);
        soundoff.SetActive(true);
        bgMusic.GetComponent<AudioListener>().enabled = true;
        PlayerPrefs.SetInt("sound", 0);
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Writes 1 just before the check, so the check below never passes and turning sound off makes
    /// no click.
    /// </summary>
    public void Soundofffun()
    {
        SoundOn.SetActive(true);
        soundoff.SetActive(false);
        bgMusic.GetComponent<AudioListener>().enabled = false;
        PlayerPrefs.SetInt("sound", 1);
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
        }
    }
    /// <summary>
    /// Stores the chosen gun as its AllGuns_ index plus one; for example, model index 8 active
    /// gives SelGun 9.
    /// </summary>
    void Setmygun_Plyerprefs()
    {
        if (AllGuns_[0].activeSelf)
        {
            PlayerPrefs.SetInt("SelGun", 1);
        }
        else if (AllGuns_[1].activeSelf)
        {
            PlayerPrefs.SetInt("SelGun", 2);
        }
        else if (AllGuns_[2].activeSelf)
        {
            PlayerPrefs.SetInt("SelGun", 3);
        }
        else if (AllGuns_[3].activeSelf)
        {
            PlayerPrefs.SetInt("SelGun", 4);
        }
        else if (AllGuns_[4].activeSelf)
        {
            PlayerPrefs.SetInt("SelGun", 5);
        }
        else if (AllGuns_[5].activeSelf)
        {
            PlayerPrefs.SetInt("SelGun", 6);
        }
        else if (AllGuns_[6].activeSelf)
        {
            PlayerPrefs.SetInt("SelGun", 7);
        }
        else if (AllGuns_[7].activeSelf)
        {
            PlayerPrefs.SetInt("SelGun", 8);
        }
        else if (AllGuns_[8].activeSelf)
        {
            PlayerPrefs.SetInt("SelGun", 9);//m64
        }
        else if (AllGuns_[9].activeSelf)
        {
            PlayerPrefs.SetInt("SelGun", 10);
        }
        else if (AllGuns_[10].activeSelf)
        {
            PlayerPrefs.SetInt("SelGun", 11);
        }
        else if (AllGuns_[11].activeSelf)
        {
            PlayerPrefs.SetInt("SelGun", 12);//slugger
        }
        else if (AllGuns_[12].activeSelf)
        {
            PlayerPrefs.SetInt("SelGun", 13);//carbine
        }
        else if (AllGuns_[13].activeSelf)
        {
            // If none of models 0 to 13 is active, SelGun keeps whatever value it already held.
            PlayerPrefs.SetInt("SelGun", 14);
        }
    }


    /// <summary>
    /// Handles only guns 1 to 13. Gun 0 has no branch, so on gun 0 only the click sound runs. Each
    /// branch takes its listed price off TCoins, sets that gun's unlock key to 1, hides the buy
    /// and video buttons, and then calls unlockguns.
    /// </summary>
    public void Buy_weapon()
    {
        if (AllGuns_[1].activeSelf)//pdr
        {
            // The price is taken from the stored balance; with 12000 coins, buying gun 1 at 5000
            // leaves 7000 stored in TCoins.
            PlayerPrefs.SetInt("TCoins", (PlayerPrefs.GetInt("TCoins") - 5000));
            // The unlock keys written here are the same keys Watch_A_Video writes, so paying or
            // filling the video progress unlocks the gun the same way.
            PlayerPrefs.SetInt("Pdr", 1);
            // With the flag set, the next TouchTostart press saves the gun and loads the Loading
            // scene instead of calling unlockguns.
            ureGunselectionWrong = true;
            Cost_gun_btn.SetActive(false);
            watchtoUnlock.SetActive(false);
            // Buying calls unlockguns right away; the video path in Watch_A_Video sets the same
            // key and flag but makes no such call.
            GameObject.FindGameObjectWithTag("stat").GetComponent<GamePlayExample>().unlockguns();

        }
        else if (AllGuns_[2].activeSelf)//shot
        {
            PlayerPrefs.SetInt("TCoins", (PlayerPrefs.GetInt("TCoins") - 6000));
            PlayerPrefs.SetInt("Shot2", 1);
            ureGunselectionWrong = true;
            Cost_gun_btn.SetActive(false);
            watchtoUnlock.SetActive(false);
            GameObject.FindGameObjectWithTag("stat").GetComponent<GamePlayExample>().unlockguns();

        }
        else if (AllGuns_[3].activeSelf)//smg
        {
            PlayerPrefs.SetInt("TCoins", (PlayerPrefs.GetInt("TCoins") - 7500));
            PlayerPrefs.SetInt("Smg", 1);
            ureGunselectionWrong = true;
            Cost_gun_btn.SetActive(false);
            watchtoUnlock.SetActive(false);
            GameObject.FindGameObjectWithTag("stat").GetComponent<GamePlayExample>().unlockguns();

        }
        else if (AllGuns_[4].activeSelf)
        {
            PlayerPrefs.SetInt("TCoins", (PlayerPrefs.GetInt("TCoins") - 8500));
            PlayerPrefs.SetInt("Shot", 1);
            ureGunselectionWrong = true;
            Cost_gun_btn.SetActive(false);
            watchtoUnlock.SetActive(false);
            GameObject.FindGameObjectWithTag("stat").GetComponent<GamePlayExample>().unlockguns();

        }
        else if (AllGuns_[5].activeSelf)
        {
            PlayerPrefs.SetInt("TCoins", (PlayerPrefs.GetInt("TCoins") - 10000));
            PlayerPrefs.SetInt("Sniper", 1);
            ureGunselectionWrong = true;
            Cost_gun_btn.SetActive(false);
            watchtoUnlock.SetActive(false);
            GameObject.FindGameObjectWithTag("stat").GetComponent<GamePlayExample>().unlockguns();

        }
        else if (AllGuns_[6].activeSelf)
        {
            PlayerPrefs.SetInt("TCoins", (PlayerPrefs.GetInt("TCoins") - 12000));
            PlayerPrefs.SetInt("Thumper", 1);
            ureGunselectionWrong = true;
            Cost_gun_btn.SetActive(false);
            watchtoUnlock.SetActive(false);
            GameObject.FindGameObjectWithTag("stat").GetComponent<GamePlayExample>().unlockguns();

        }
        else if (AllGuns_[7].activeSelf)
        {
            PlayerPrefs.SetInt("TCoins", (PlayerPrefs.GetInt("TCoins") - 13000));
            PlayerPrefs.SetInt("Minigun", 1);
            ureGunselectionWrong = true;
            Cost_gun_btn.SetActive(false);
            watchtoUnlock.SetActive(false);
            GameObject.FindGameObjectWithTag("stat").GetComponent<GamePlayExample>().unlockguns();

        }
        else if (AllGuns_[8].activeSelf)
        {
            PlayerPrefs.SetInt("TCoins", (PlayerPrefs.GetInt("TCoins") - 13500));
            PlayerPrefs.SetInt("M64c", 1);
            ureGunselectionWrong = true;
            Cost_gun_btn.SetActive(false);
            watchtoUnlock.SetActive(false);
            GameObject.FindGameObjectWithTag("stat").GetComponent<GamePlayExample>().unlockguns();

        }
        else if (AllGuns_[9].activeSelf)
        {
            PlayerPrefs.SetInt("TCoins", (PlayerPrefs.GetInt("TCoins") - 14000));
            PlayerPrefs.SetInt("Qk", 1);
            ureGunselectionWrong = true;
            Cost_gun_btn.SetActive(false);
            watchtoUnlock.SetActive(false);
            GameObject.FindGameObjectWithTag("stat").GetComponent<GamePlayExample>().unlockguns();

        }
        else if (AllGuns_[10].activeSelf)
        {
            PlayerPrefs.SetInt("TCoins", (PlayerPrefs.GetInt("TCoins") - 14500));
            PlayerPrefs.SetInt("Cq16", 1);
            ureGunselectionWrong = true;
            Cost_gun_btn.SetActive(false);
            watchtoUnlock.SetActive(false);
            GameObject.FindGameObjectWithTag("stat").GetComponent<GamePlayExample>().unlockguns();

        }
        else if (AllGuns_[11].activeSelf)
        {
            PlayerPrefs.SetInt("TCoins", (PlayerPrefs.GetInt("TCoins") - 15000));
            PlayerPrefs.SetInt("Slugger", 1);
            ureGunselectionWrong = true;
            Cost_gun_btn.SetActive(false);
            watchtoUnlock.SetActive(false);
            GameObject.FindGameObjectWithTag("stat").GetComponent<GamePlayExample>().unlockguns();

        }
        else if (AllGuns_[12].activeSelf)
        {
            PlayerPrefs.SetInt("TCoins", (PlayerPrefs.GetInt("TCoins") - 15500));
            PlayerPrefs.SetInt("Carbine", 1);
            ureGunselectionWrong = true;
            Cost_gun_btn.SetActive(false);
            watchtoUnlock.SetActive(false);
            GameObject.FindGameObjectWithTag("stat").GetComponent<GamePlayExample>().unlockguns();

        }
        else if (AllGuns_[13].activeSelf)
        {
            PlayerPrefs.SetInt("TCoins", (PlayerPrefs.GetInt("TCoins") - 16000));
            PlayerPrefs.SetInt("Scrifle", 1);
            ureGunselectionWrong = true;
            Cost_gun_btn.SetActive(false);
            watchtoUnlock.SetActive(false);
            GameObject.FindGameObjectWithTag("stat").GetComponent<GamePlayExample>().unlockguns();

        }
        // Runs after any branch and also when no branch matched, so a press with gun 0 or no model
        // active still clicks.
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Each press adds 0.1 to that gun's progress float (G1 to G13, matching the AllGuns_ index),
    /// and the gun unlocks once progress reaches 1. Gun 0 has no branch here either.
    /// </summary>
    public void Watch_A_Video()
    {
        if (AllGuns_[1].activeSelf)//pdr
        {
            // GetFloat returns 0 for an unset key. About ten presses, each adding 0.1, carry the
            // value to 1, with float rounding deciding the exact press.
            PlayerPrefs.SetFloat("G1", (PlayerPrefs.GetFloat("G1")) + (0.1f));
            // The progress bar shows the stored value directly, so a partly filled bar survives
            // scene reloads and restarts.
            watchtoUnlock.transform.GetChild(0).GetComponent<UISprite>().fillAmount = PlayerPrefs.GetFloat("G1");
            // Uses >= because repeated float additions of 0.1 rarely land exactly on 1.
            if (PlayerPrefs.GetFloat("G1") >= 1f)
            {
                PlayerPrefs.SetInt("Pdr", 1);
                watchtoUnlock.SetActive(false);
                // Sets the same flag as Buy_weapon, so the next start press launches the game with
                // this gun.
                ureGunselectionWrong = true;
                Cost_gun_btn.SetActive(false);
            }
        }
        else if (AllGuns_[2].activeSelf)//shot
        {
            PlayerPrefs.SetFloat("G2", (PlayerPrefs.GetFloat("G2")) + (0.1f));
            watchtoUnlock.transform.GetChild(0).GetComponent<UISprite>().fillAmount = PlayerPrefs.GetFloat("G2");
            if (PlayerPrefs.GetFloat("G2") >= 1f)
            {
                PlayerPrefs.SetInt("Shot2", 1);
                watchtoUnlock.SetActive(false);
                ureGunselectionWrong = true;
                Cost_gun_btn.SetActive(false);
            }

        }
        else if (AllGuns_[3].activeSelf)//smg
        {
            PlayerPrefs.SetFloat("G3", (PlayerPrefs.GetFloat("G3")) + (0.1f));
            watchtoUnlock.transform.GetChild(0).GetComponent<UISprite>().fillAmount = PlayerPrefs.GetFloat("G3");
            if (PlayerPrefs.GetFloat("G3") >= 1f)
            {
                PlayerPrefs.SetInt("Smg", 1);
                watchtoUnlock.SetActive(false);
                ureGunselectionWrong = true;
                Cost_gun_btn.SetActive(false);
            }

        }
        else if (AllGuns_[4].activeSelf)//pumb
        {
            PlayerPrefs.SetFloat("G4", (PlayerPrefs.GetFloat("G4")) + (0.1f));
            watchtoUnlock.transform.GetChild(0).GetComponent<UISprite>().fillAmount = PlayerPrefs.GetFloat("G4");
            if (PlayerPrefs.GetFloat("G4") >= 1f)
            {
                PlayerPrefs.SetInt("Shot", 1);
                watchtoUnlock.SetActive(false);
                ureGunselectionWrong = true;
                Cost_gun_btn.SetActive(false);
            }

        }
        else if (AllGuns_[5].activeSelf)//sni
        {
            PlayerPrefs.SetFloat("G5", (PlayerPrefs.GetFloat("G5")) + (0.1f));
            watchtoUnlock.transform.GetChild(0).GetComponent<UISprite>().fillAmount = PlayerPrefs.GetFloat("G5");
            if (PlayerPrefs.GetFloat("G5") >= 1f)
            {
                PlayerPrefs.SetInt("Sniper", 1);
                watchtoUnlock.SetActive(false);
                ureGunselectionWrong = true;
                Cost_gun_btn.SetActive(false);
            }

        }
        else if (AllGuns_[6].activeSelf)//thum
        {
            PlayerPrefs.SetFloat("G6", (PlayerPrefs.GetFloat("G6")) + (0.1f));
            watchtoUnlock.transform.GetChild(0).GetComponent<UISprite>().fillAmount = PlayerPrefs.GetFloat("G6");
            if (PlayerPrefs.GetFloat("G6") >= 1f)
            {
                PlayerPrefs.SetInt("Thumper", 1);
                watchtoUnlock.SetActive(false);
                ureGunselectionWrong = true;
                Cost_gun_btn.SetActive(false);
            }

        }
        else if (AllGuns_[7].activeSelf)//mgun
        {
            PlayerPrefs.SetFloat("G7", (PlayerPrefs.GetFloat("G7")) + (0.1f));
            watchtoUnlock.transform.GetChild(0).GetComponent<UISprite>().fillAmount = PlayerPrefs.GetFloat("G7");
            if (PlayerPrefs.GetFloat("G7") >= 1f)
            {
                PlayerPrefs.SetInt("Minigun", 1);
                watchtoUnlock.SetActive(false);
                ureGunselectionWrong = true;
                Cost_gun_btn.SetActive(false);
            }

        }
        else if (AllGuns_[8].activeSelf)//m64
        {
            PlayerPrefs.SetFloat("G8", (PlayerPrefs.GetFloat("G8")) + (0.1f));
            watchtoUnlock.transform.GetChild(0).GetComponent<UISprite>().fillAmount = PlayerPrefs.GetFloat("G8");
            if (PlayerPrefs.GetFloat("G8") >= 1f)
            {
                PlayerPrefs.SetInt("M64c", 1);
                watchtoUnlock.SetActive(false);
                ureGunselectionWrong = true;
                Cost_gun_btn.SetActive(false);
            }

        }
        else if (AllGuns_[9].activeSelf)//qk
        {
            PlayerPrefs.SetFloat("G9", (PlayerPrefs.GetFloat("G9")) + (0.1f));
            watchtoUnlock.transform.GetChild(0).GetComponent<UISprite>().fillAmount = PlayerPrefs.GetFloat("G9");
            if (PlayerPrefs.GetFloat("G9") >= 1f)
            {
                PlayerPrefs.SetInt("Qk", 1);
                watchtoUnlock.SetActive(false);
                ureGunselectionWrong = true;
                Cost_gun_btn.SetActive(false);
            }

        }
        else if (AllGuns_[10].activeSelf)//cq16
        {
            PlayerPrefs.SetFloat("G10", (PlayerPrefs.GetFloat("G10")) + (0.1f));
            watchtoUnlock.transform.GetChild(0).GetComponent<UISprite>().fillAmount = PlayerPrefs.GetFloat("G10");
            if (PlayerPrefs.GetFloat("G10") >= 1f)
            {
                PlayerPrefs.SetInt("Cq16", 1);
                watchtoUnlock.SetActive(false);
                ureGunselectionWrong = true;
                Cost_gun_btn.SetActive(false);
            }

        }
        else if (AllGuns_[11].activeSelf)//slugger
        {
            PlayerPrefs.SetFloat("G11", (PlayerPrefs.GetFloat("G11")) + (0.1f));
            watchtoUnlock.transform.GetChild(0).GetComponent<UISprite>().fillAmount = PlayerPrefs.GetFloat("G11");
            if (PlayerPrefs.GetFloat("G11") >= 1f)
            {
                PlayerPrefs.SetInt("Slugger", 1);
                watchtoUnlock.SetActive(false);
                ureGunselectionWrong = true;
                Cost_gun_btn.SetActive(false);
            }

        }
        else if (AllGuns_[12].activeSelf)//carbine
        {
            PlayerPrefs.SetFloat("G12", (PlayerPrefs.GetFloat("G12")) + (0.1f));
            watchtoUnlock.transform.GetChild(0).GetComponent<UISprite>().fillAmount = PlayerPrefs.GetFloat("G12");
            if (PlayerPrefs.GetFloat("G12") >= 1f)
            {
                PlayerPrefs.SetInt("Carbine", 1);
                watchtoUnlock.SetActive(false);
                ureGunselectionWrong = true;
                Cost_gun_btn.SetActive(false);
            }

        }
        else if (AllGuns_[13].activeSelf)
        {
            // Gun 13's progress key is G13 and its unlock key is Scrifle, matching the key
            // Buy_weapon writes for the same index.
            PlayerPrefs.SetFloat("G13", (PlayerPrefs.GetFloat("G13")) + (0.1f));
            watchtoUnlock.transform.GetChild(0).GetComponent<UISprite>().fillAmount = PlayerPrefs.GetFloat("G13");
            if (PlayerPrefs.GetFloat("G13") >= 1f)
            {
                PlayerPrefs.SetInt("Scrifle", 1);
                watchtoUnlock.SetActive(false);
                ureGunselectionWrong = true;
                Cost_gun_btn.SetActive(false);
            }

        }
        // The click plays on every press, whether or not the progress reached the unlock
        // threshold.
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            GameObject.FindGameObjectWithTag("Btn").GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Opens an external store page through Application.OpenURL. It changes no screen or
    /// PlayerPrefs state and, unlike the other handlers here, plays no click sound.
    /// </summary>
    public void More_Games()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
    }


}
