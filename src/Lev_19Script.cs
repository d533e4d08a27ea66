/*
 * Runs a two-stage grass level from spawn point 18 with a ten-entry dinosaur array. Start
 * activates entries 0 to 5; when all six are destroyed, Update locks aiming, sets Camera1 to a
 * world yaw of 90 degrees and camera2 to zero local angles, gives the player controller MyTime 8.0
 * and PlayerInput_Val true, and schedules OnRest 7 seconds later. OnRest activates entries 6 to 9
 * and unlocks aiming. The completion block runs once when all ten are null, reloading the gun,
 * hiding the pause button and showing the level-complete UI after 4 seconds.
 */
using UnityEngine;

public class Lev_19Script : MonoBehaviour
{
    /// <summary>
    /// Indexes 0 to 9 are used, so the array needs ten entries; 0 to 5 form the first wave and 6 to
    /// 9 the second.
    /// </summary>
    public GameObject[] Dinos;
    bool secondWaveQueued = false;
    public int Number_Of_Dinos;
    /// <summary>
    /// Latches the completion block so Reload and GunReload run once.
    /// </summary>
    bool levelDone = false;
    public GameObject Camera1;
    public GameObject camera2;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Script_Main>().GrassEnvi.SetActive(true);
        GetComponent<Script_Main>().Player_ref.transform.position = GetComponent<Script_Main>().Places[18].transform.position;
        GetComponent<Script_Main>().Player_ref.transform.rotation = GetComponent<Script_Main>().Places[18].transform.rotation;
        GetComponent<Script_Main>().Player_ref.GetComponent<playerrotate>().enabled = true;
        GetComponent<Script_Main>().Player_ref.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<camerarotate>().enabled = true;
        Dinos[0].SetActive(true);
        Dinos[1].SetActive(true);
        Dinos[2].SetActive(true);
        Dinos[3].SetActive(true);
        Dinos[4].SetActive(true);
        Dinos[5].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // All six opening dinosaurs must be gone; secondWaveQueued then latches so the scene and the
        // OnRest Invoke start once.
        if (Dinos[0] == null && Dinos[1] == null && Dinos[2] == null && Dinos[3] == null && Dinos[4] == null && Dinos[5] == null)
        {
            if (secondWaveQueued == false)
            {
                secondWaveQueued = true;
                Camera1.GetComponent<playerrotate>().enabled = false;
                camera2.GetComponent<camerarotate>().enabled = false;

                // Camera1's rotation is set in world space and camera2's in local space, with
                // their rotation scripts disabled so these values hold until OnRest.
                Camera1.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                camera2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref.GetComponent<playercontroller>().MyTime = 8.0f;
                GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref.GetComponent<playercontroller>().PlayerInput_Val = true;
                // OnRest is invoked by name 7 seconds ahead, one second less than the 8.0 set on
                // MyTime.
                Invoke("OnRest", 7f);
            }
        }
        // All ten entries are checked; entries 6 to 9 are only inactive, not null, before OnRest,
        // so this cannot pass early.
        if (Dinos[9] == null && Dinos[8] == null && Dinos[7] == null && Dinos[6] == null && Dinos[0] == null && Dinos[1] == null && Dinos[2] == null && Dinos[3] == null && Dinos[4] == null && Dinos[5] == null)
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

    void OnRest()
    {
        // The second wave is activated before aiming is re-enabled, both in the same call.
        Dinos[6].SetActive(true);
        Dinos[7].SetActive(true);
        Dinos[8].SetActive(true);
        Dinos[9].SetActive(true);
        Camera1.GetComponent<playerrotate>().enabled = true;
        camera2.GetComponent<camerarotate>().enabled = true;
    }
}
