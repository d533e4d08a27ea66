/*
 * Runs a two-stage desert level. Start moves the player to spawn point 13, turns on aiming and
 * activates Dino1 to Dino5, and Update then checks every frame which slots have been destroyed.
 * When the first five are gone, aiming is locked and straightened, the player controller gets
 * MyTime and PlayerInput_Val, and Cam_On runs 23 seconds later to unlock aiming and release Dino6
 * and Dino7. Once all seven slots are null, the gun is reloaded, the pause button is hidden and
 * Reload opens the level-complete UI 4 seconds later.
 */
using UnityEngine;

public class Lev_14_script : MonoBehaviour
{
    public GameObject Dino1;
    public GameObject Dino2;
    public GameObject Dino3;
    public GameObject Dino4;
    public GameObject Dino5;
    public GameObject Dino6;
    public GameObject Dino7;
    /// <summary>
    /// Each flag latches on the first frame its condition holds. The conditions stay true for the
    /// rest of the level, so without the flags the Invoke calls would be queued again on every
    /// frame.
    /// </summary>
    bool secondWaveQueued = false, levelDone = false;
    public int Number_Of_Dinos;

    public GameObject Camera1;
    public GameObject camera2;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Script_Main>().DesertEnvi.SetActive(true);
        GetComponent<Script_Main>().Player_ref.transform.position = GetComponent<Script_Main>().Places[13].transform.position;
        GetComponent<Script_Main>().Player_ref.transform.rotation = GetComponent<Script_Main>().Places[13].transform.rotation;
        GetComponent<Script_Main>().Player_ref.GetComponent<playerrotate>().enabled = true;
        GetComponent<Script_Main>().Player_ref.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<camerarotate>().enabled = true;
        Dino1.SetActive(true);
        Dino2.SetActive(true);
        Dino3.SetActive(true);
        Dino4.SetActive(true);
        Dino5.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // Unity treats a destroyed GameObject as equal to null, so only destroyed dinosaurs count
        // here; Dino6 and Dino7, inactive but not destroyed, still block the final check below.
        if (Dino5 == null && Dino4 == null && Dino3 == null && Dino2 == null && Dino1 == null)
        {
            if (secondWaveQueued == false)
            {
                secondWaveQueued = true;
                Camera1.GetComponent<playerrotate>().enabled = false;
                camera2.GetComponent<camerarotate>().enabled = false;
                Camera1.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
                camera2.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
                GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref.GetComponent<playercontroller>().MyTime = 24.0f;
                GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref.GetComponent<playercontroller>().PlayerInput_Val = true;
                // Cam_On is invoked by its name, 23 seconds on, which is one second less than the
                // 24 given to MyTime; if the method is renamed without changing this string, the
                // second wave never appears.
                Invoke("Cam_On", 23f);
            }
        }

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
        // The label is rebuilt every frame from the shared kill count, so 3 kills out of 7 shows
        // "3/7".
        Script_Main.Script_Main_Reference.Ui_dinoCount.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.IAmDead + "/" + Number_Of_Dinos;

    }
    void Reload()
    {
        GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Levelcmp_UI();
    }
    void Cam_On()
    {
        Camera1.GetComponent<playerrotate>().enabled = true;
        camera2.GetComponent<camerarotate>().enabled = true;
        Dino6.SetActive(true);
        Dino7.SetActive(true);
    }
}
