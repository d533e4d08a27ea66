/*
 * Runs a desert level from spawn point 19 with ten dinosaurs in one array and several chained
 * triggers. Start activates entries 0, 1, 3 and 4; entry 2 appears only when entry 1 is destroyed.
 * Once entries 0 to 4 are all destroyed, aiming is locked, the cameras are set, MyTime becomes 18
 * and Rest_On is queued 17 seconds ahead to release entries 5, 6 and 9. Destroying 5 and 6
 * releases 7 and 8, and the level ends once all ten are null.
 */
using UnityEngine;

public class Lev_20script : MonoBehaviour
{
    /// <summary>
    /// Needs ten entries; each index is activated by a fixed trigger and none is reused.
    /// </summary>
    public GameObject[] Dinos_;
    /// <summary>
    /// Each bool latches one trigger so its activations and Invoke run once.
    /// </summary>
    bool dino2Shown = false, secondWaveQueued = false;
    public int Number_Of_Dinos;
    bool dinos7And8Shown = false;
    bool levelDone = false;

    public GameObject Camera1;
    public GameObject camera2;
    public bool attack;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Script_Main>().DesertEnvi.SetActive(true);
        GetComponent<Script_Main>().Player_ref.transform.position = GetComponent<Script_Main>().Places[19].transform.position;
        GetComponent<Script_Main>().Player_ref.transform.rotation = GetComponent<Script_Main>().Places[19].transform.rotation;
        GetComponent<Script_Main>().Player_ref.GetComponent<playerrotate>().enabled = true;
        GetComponent<Script_Main>().Player_ref.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<camerarotate>().enabled = true;
        // Entry 2 is held back here and released by the Dinos_[1] check in Update.
        Dinos_[0].SetActive(true);
        Dinos_[1].SetActive(true);
        Dinos_[3].SetActive(true);
        Dinos_[4].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // Dinos_[2] is part of this check, so the second wave also waits for the dinosaur released
        // when Dinos_[1] died.
        if (Dinos_[0] == null && Dinos_[1] == null && Dinos_[2] == null && Dinos_[3] == null && Dinos_[4] == null)
        {
            if (secondWaveQueued == false)
            {
                secondWaveQueued = true;
                Camera1.GetComponent<playerrotate>().enabled = false;
                camera2.GetComponent<camerarotate>().enabled = false;

                Camera1.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                camera2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref.GetComponent<playercontroller>().MyTime = 18.0f;
                GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref.GetComponent<playercontroller>().PlayerInput_Val = true;
                // Rest_On is invoked by name 17 seconds later, one second under the MyTime value
                // of 18.
                Invoke("Rest_On", 17f);
            }
        }

        // dino2Shown is the latch for this trigger, and it fires when Dinos_[1] alone dies, whatever
        // the state of the others.
        if (dino2Shown == false && Dinos_[1] == null)
        {
            dino2Shown = true;
            Dinos_[2].SetActive(true);
        }
        // Entries 5 and 6 are inactive, not destroyed, until Rest_On, so this holds only after
        // Rest_On has run and both have been killed.
        if (Dinos_[5] == null && Dinos_[6] == null)
        {
            if (dinos7And8Shown == false)
            {
                dinos7And8Shown = true;
                Dinos_[7].SetActive(true);
                Dinos_[8].SetActive(true);
            }
        }
        // Checks all ten entries, so entries 7 and 8 from the last trigger must also be destroyed.
        if (Dinos_[9] == null && Dinos_[8] == null && Dinos_[7] == null && Dinos_[6] == null && Dinos_[5] == null && Dinos_[4] == null && Dinos_[3] == null && Dinos_[2] == null && Dinos_[1] == null && Dinos_[0] == null)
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

    /// <summary>
    /// Sets the public attack flag to true, then activates entries 9, 5 and 6 and unlocks aiming;
    /// attack is not reset here.
    /// </summary>
    void Rest_On()
    {
        attack = true;
        Dinos_[9].SetActive(true);
        Dinos_[5].SetActive(true);
        Dinos_[6].SetActive(true);
        Camera1.GetComponent<playerrotate>().enabled = true;
        camera2.GetComponent<camerarotate>().enabled = true;
    }
}
