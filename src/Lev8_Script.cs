/*
 * Runs a grass level at Places[7] with a scene variant chosen at start: _Asset1 and _Asset2 off,
 * _Asset3 and _Asset4 on. Dino1 comes first, and Dino2 appears when Dino1 is destroyed. When Dino2
 * is destroyed, PlayerInput_Val is set to true and Dino3 to Dino5 appear together eleven seconds
 * later. When all five are destroyed, the shared end sequence runs.
 */
using UnityEngine;

public class Lev8_Script : MonoBehaviour
{

    public GameObject Dino1;
    public GameObject Dino2;
    public GameObject Dino3;
    public GameObject Dino4;
    public GameObject Dino5;
    bool dino2Shown;
    bool lastThreeQueued;
    bool levelDone;
    public int Number_Of_Dinos;
    public GameObject _Asset1;
    public GameObject _Asset2;
    public GameObject _Asset3;
    public GameObject _Asset4;
    void Start()
    {

        GetComponent<Script_Main>().GrassEnvi.SetActive(true);
        GetComponent<Script_Main>().Player_ref.transform.position = GetComponent<Script_Main>().Places[7].transform.position;
        GetComponent<Script_Main>().Player_ref.transform.rotation = GetComponent<Script_Main>().Places[7].transform.rotation;
        GetComponent<Script_Main>().Player_ref.GetComponent<playerrotate>().enabled = true;
        GetComponent<Script_Main>().Player_ref.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<camerarotate>().enabled = true;
        _Asset1.SetActive(false);
        _Asset2.SetActive(false);
        _Asset3.SetActive(true);
        _Asset4.SetActive(true);
        Dino1.SetActive(true);

    }


    void Update()
    {

        if (Dino1 == null && !dino2Shown)
        {
            dino2Shown = true;
            Dino2.SetActive(true);
        }
        // Dino2 is inactive but not null until Dino1 dies, so this step cannot fire before the
        // second dino has appeared and been destroyed.
        if (Dino2 == null && !lastThreeQueued)
        {
            lastThreeQueued = true;
            GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref.GetComponent<playercontroller>().PlayerInput_Val = true;
            // The remaining three stay inactive for these 11 seconds, so the completion check
            // below cannot pass during the wait.
            Invoke("Next_dinos", 11);
        }




        // levelDone latches the completion step.
        if (Dino5 == null && Dino4 == null && Dino3 == null && Dino2 == null && Dino1 == null && !levelDone)
        {
            levelDone = true;
            Invoke("Reload", 4);
            GetComponent<Script_Main>().pausebtn.SetActive(false);
            GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().GunReload(GetComponent<Script_Main>().gunval);

        }


        // The label is refreshed every frame, so the displayed count follows IAmDead as soon as it
        // changes.
        Script_Main.Script_Main_Reference.Ui_dinoCount.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.IAmDead.ToString() + "/" + Number_Of_Dinos;
    }

    void Reload()
    {
        GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Levelcmp_UI();
    }

    void Next_dinos()
    {
        Dino3.SetActive(true);
        Dino5.SetActive(true);
        Dino4.SetActive(true);
    }
}
