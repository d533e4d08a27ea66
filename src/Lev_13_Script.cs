using UnityEngine;

public class Lev_13_Script : MonoBehaviour
{
    bool secondWaveShown = false, levelDone = false;
    public GameObject Dino1;
    public GameObject Dino2;
    public GameObject Dino3;
    /// <summary>
    /// Dino slots are checked with == null, so the wave logic depends on dead dinosaurs being
    /// destroyed; an inactive or disabled dinosaur still counts as alive.
    /// </summary>
    public GameObject Dino4;
    public GameObject Dino5;
    public GameObject Dino6;
    public int Number_Of_Dinos;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Script_Main>().SnowEnvi.SetActive(true);
        GetComponent<Script_Main>().Player_ref.transform.position = GetComponent<Script_Main>().Places[12].transform.position;
        GetComponent<Script_Main>().Player_ref.transform.rotation = GetComponent<Script_Main>().Places[12].transform.rotation;
        GetComponent<Script_Main>().Player_ref.GetComponent<playerrotate>().enabled = true;
        GetComponent<Script_Main>().Player_ref.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<camerarotate>().enabled = true;

        Dino1.SetActive(true);

        Dino2.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // Second wave, once only: when both opening dinosaurs are gone, secondWaveShown latches so
        // Dino3 to Dino6 are activated a single time.
        if (Dino1 == null && Dino2 == null)
        {
            if (secondWaveShown == false)
            {
                secondWaveShown = true;
                Dino3.SetActive(true);
                Dino4.SetActive(true);
                Dino5.SetActive(true);
                Dino6.SetActive(true);
            }
        }

        // The level ends only when all six slots are null; levelDone stops Reload being scheduled
        // again on later frames.
        if (Dino6 == null && Dino5 == null && Dino4 == null && Dino3 == null && Dino2 == null && Dino1 == null)
        {
            if (levelDone == false)
            {
                // The completion screen opens 4 seconds after the last kill, and the pause button
                // is hidden at once so the game cannot be paused in that gap.
                Invoke("Reload", 4f);
                GetComponent<Script_Main>().pausebtn.SetActive(false);
                GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().GunReload(GetComponent<Script_Main>().gunval);
                levelDone = true;
            }
        }
        // Rewritten every frame, for example "3/6", so Number_Of_Dinos must match the total
        // dinosaurs in the level or the counter never reads full.
        Script_Main.Script_Main_Reference.Ui_dinoCount.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.IAmDead + "/" + Number_Of_Dinos;

    }
    void Reload()
    {
        GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Levelcmp_UI();
    }
}
