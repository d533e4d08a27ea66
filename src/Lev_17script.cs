/*
 * Runs a grass level from spawn point 16 with staggered reinforcements. Start activates Dino1 and
 * Dino2; when both are destroyed, Update releases Dino6 and Dino7 at once and schedules Dino3,
 * Dino4 and Dino5 by Invoke at 30, 40 and 50 seconds. Once all seven slots are null, a guarded
 * block reloads the gun, hides the pause button and calls Levelcmp_UI after 4 seconds.
 */
using UnityEngine;

public class Lev_17script : MonoBehaviour
{
    public GameObject Dino1;
    public GameObject Dino2;
    public GameObject Dino3;
    public GameObject Dino4;
    public GameObject Dino5;
    public GameObject Dino6;
    public GameObject Dino7;

    bool secondWaveShown = false, levelDone = false;
    public int Number_Of_Dinos;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Script_Main>().GrassEnvi.SetActive(true);
        GetComponent<Script_Main>().Player_ref.transform.position = GetComponent<Script_Main>().Places[16].transform.position;
        GetComponent<Script_Main>().Player_ref.transform.rotation = GetComponent<Script_Main>().Places[16].transform.rotation;
        GetComponent<Script_Main>().Player_ref.GetComponent<playerrotate>().enabled = true;
        GetComponent<Script_Main>().Player_ref.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<camerarotate>().enabled = true;
        Dino1.SetActive(true);
        Dino2.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        if (Dino1 == null && Dino2 == null)
        {
            if (secondWaveShown == false)
            {
                secondWaveShown = true;
                Dino6.SetActive(true);
                Dino7.SetActive(true);
                // Delays count from the frame this block runs, so Dino3, Dino4 and Dino5 appear 10
                // seconds apart; the level cannot end until at least 50 seconds after the opening
                // pair die, since Dino5 is not destroyed before it is activated.
                Invoke("dinosaur3", 30.0f);
                Invoke("dinosaur4", 40.0f);
                Invoke("dinosaur5", 50.0f);
            }

        }
        // Needs all seven slots destroyed, including the delayed ones.
        if (Dino7 == null && Dino6 == null && Dino5 == null && Dino4 == null && Dino3 == null && Dino2 == null && Dino1 == null)
        {
            if (levelDone == false)
            {
                levelDone = true;
                Invoke("Reload", 4f);
                GetComponent<Script_Main>().pausebtn.SetActive(false);
                GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().GunReload(GetComponent<Script_Main>().gunval);
            }
        }
        Script_Main.Script_Main_Reference.Ui_dinoCount.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.IAmDead + "/" + Number_Of_Dinos;

    }
    void Reload()
    {
        GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Levelcmp_UI();
    }
    void dinosaur3()
    {
        Dino3.SetActive(true);
    }
    void dinosaur4()
    {
        Dino4.SetActive(true);
    }
    void dinosaur5()
    {
        Dino5.SetActive(true);
    }
}
