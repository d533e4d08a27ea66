/*
 * Runs a two-stage desert level from spawn point 17 with its dinosaurs held in one array. Start
 * activates entries 0 to 2; once they are destroyed, Update locks aiming, turns Camera1 to a world
 * yaw of 90 degrees, zeroes camera2's local angles, sets MyTime to 8.5 and PlayerInput_Val on the
 * player controller, and queues Attack_Rest 8 seconds later. Attack_Rest unlocks aiming and
 * activates entries 3 to 8, and the level ends once those six are destroyed.
 */
using UnityEngine;

public class Lev_18_Script : MonoBehaviour
{
    /// <summary>
    /// Needs at least nine entries, indexes 0 to 8, or the index checks throw.
    /// </summary>
    public GameObject[] AllDinos;
    bool secondWaveQueued = false, levelDone = false;
    public int Number_Of_Dinos;
    public GameObject Camera1;
    public GameObject camera2;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Script_Main>().DesertEnvi.SetActive(true);
        GetComponent<Script_Main>().Player_ref.transform.position = GetComponent<Script_Main>().Places[17].transform.position;
        GetComponent<Script_Main>().Player_ref.transform.rotation = GetComponent<Script_Main>().Places[17].transform.rotation;
        GetComponent<Script_Main>().Player_ref.GetComponent<playerrotate>().enabled = true;
        GetComponent<Script_Main>().Player_ref.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<camerarotate>().enabled = true;
        AllDinos[0].SetActive(true);
        AllDinos[1].SetActive(true);
        AllDinos[2].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        if (AllDinos[0] == null && AllDinos[1] == null && AllDinos[2] == null)
        {
            if (secondWaveQueued == false)
            {
                secondWaveQueued = true;
                Camera1.GetComponent<playerrotate>().enabled = false;
                camera2.GetComponent<camerarotate>().enabled = false;

                // Camera1 gets a world rotation while camera2 gets a local one, so camera2's final
                // facing also depends on its parent.
                Camera1.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
                camera2.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref.GetComponent<playercontroller>().MyTime = 8.5f;
                GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref.GetComponent<playercontroller>().PlayerInput_Val = true;
                // Attack_Rest is called by name 8 seconds on, half a second before the 8.5 set on
                // MyTime.
                Invoke("Attack_Rest", 8f);
            }
        }
        // Only entries 3 to 8 are checked; entries 0 to 2 are already destroyed by the time these
        // can be, since 3 to 8 are only activated after the first wave dies.
        if (AllDinos[8] == null && AllDinos[7] == null && AllDinos[6] == null && AllDinos[5] == null && AllDinos[4] == null && AllDinos[3] == null)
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

    void Attack_Rest()
    {
        Camera1.GetComponent<playerrotate>().enabled = true;
        camera2.GetComponent<camerarotate>().enabled = true;
        // Walks i from 3 to 8 inclusive, activating six dinosaurs.
        for (int i = 3; i < 9; i++)
        {
            AllDinos[i].SetActive(true);
        }
    }
}
