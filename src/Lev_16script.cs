/*
 * Runs a two-stage grass level from spawn point 15. Start activates Dino1 to Dino3; once all three
 * are destroyed, Update locks aiming, sets both cameras to zero rotation, gives the player
 * controller MyTime 24 and PlayerInput_Val true, and schedules Rest_ 23 seconds later. Rest_
 * unlocks aiming, activates Dino4 to Dino6 and sets Second_Type. When all six slots are null, the
 * level-end block runs once, reloading the gun, hiding the pause button and showing the completion
 * UI after 4 seconds.
 */
using UnityEngine;

public class Lev_16script : MonoBehaviour
{
    public GameObject Dino1;
    public GameObject Dino2;
    public GameObject Dino3;
    public GameObject Dino4;
    public GameObject Dino5;
    public GameObject Dino6;
    bool secondWaveQueued = false, levelDone = false;
    public int Number_Of_Dinos;

    public GameObject Camera1;
    public GameObject camera2;
    public GameObject Ref_pos;
    /// <summary>
    /// Public flag left false until Rest_ sets it true when the second wave appears; nothing here
    /// clears it.
    /// </summary>
    public bool Second_Type;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Script_Main>().GrassEnvi.SetActive(true);
        GetComponent<Script_Main>().Player_ref.transform.position = GetComponent<Script_Main>().Places[15].transform.position;
        GetComponent<Script_Main>().Player_ref.transform.rotation = GetComponent<Script_Main>().Places[15].transform.rotation;
        GetComponent<Script_Main>().Player_ref.GetComponent<playerrotate>().enabled = true;
        GetComponent<Script_Main>().Player_ref.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<camerarotate>().enabled = true;
        Dino1.SetActive(true);
        Dino2.SetActive(true);
        Dino3.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // Unity's null check is true for destroyed objects, so this only waits on the three
        // opening dinosaurs being destroyed.
        if (Dino3 == null && Dino2 == null && Dino1 == null)
        {
            if (secondWaveQueued == false)
            {
                secondWaveQueued = true;
                Camera1.GetComponent<playerrotate>().enabled = false;
                camera2.GetComponent<camerarotate>().enabled = false;
                // Both rotations are reset to identity with Quaternion.Euler(0,0,0) while their
                // rotation scripts are disabled, so nothing turns them back during the wait.
                Camera1.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
                camera2.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
                GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref.GetComponent<playercontroller>().MyTime = 24.0f;
                GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref.GetComponent<playercontroller>().PlayerInput_Val = true;
                // Invoked by name 23 seconds ahead, one second below the MyTime value of 24 set
                // just above.
                Invoke("Rest_", 23f);
            }
        }

        // levelDone is the latch here, so the completion Invoke is scheduled only once.
        if (Dino6 == null && Dino5 == null && Dino4 == null && Dino3 == null && Dino2 == null && Dino1 == null)
        {
            if (levelDone == false)
            {
                levelDone = true;
                Invoke("Reload", 4f);
                GetComponent<Script_Main>().pausebtn.SetActive(false);
                GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().GunReload(GetComponent<Script_Main>().gunval);
            }
        }
        // Example: with 4 kills and Number_Of_Dinos at 6, the label reads "4/6".
        Script_Main.Script_Main_Reference.Ui_dinoCount.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.IAmDead + "/" + Number_Of_Dinos;

    }

    void Reload()
    {
        GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Levelcmp_UI();
    }
    void Rest_()
    {
        Camera1.GetComponent<playerrotate>().enabled = true;
        camera2.GetComponent<camerarotate>().enabled = true;
        Dino4.SetActive(true);
        Dino5.SetActive(true);
        Dino6.SetActive(true);
        // Set last, after the three dinosaurs of the second wave are active.
        Second_Type = true;
    }

}
