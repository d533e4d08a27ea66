/*
 * Runs a two-stage grass level. Start puts the player at spawn point 14 and activates Dino1 to
 * Dino3. When all three are destroyed, Update locks aiming, zeroes both camera rotations, sets
 * MyTime to 24 and PlayerInput_Val on the player controller, and queues OnRest 23 seconds ahead,
 * which unlocks aiming and activates Dino4 to Dino6. When all six slots are null, a single guarded
 * block reloads the gun, hides the pause button and queues Reload, which calls Levelcmp_UI after 4
 * seconds.
 */
using UnityEngine;

public class Lev_15_Script : MonoBehaviour
{
    public GameObject Dino1;
    public GameObject Dino2;
    public GameObject Dino3;
    public GameObject Dino4;
    public GameObject Dino5;
    public GameObject Dino6;
    /// <summary>
    /// secondWaveQueued and levelDone each stay true once set and are never reset.
    /// </summary>
    bool secondWaveQueued = false, levelDone = false;
    public int Number_Of_Dinos;

    public GameObject Camera1;
    public GameObject camera2;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Script_Main>().GrassEnvi.SetActive(true);
        GetComponent<Script_Main>().Player_ref.transform.position = GetComponent<Script_Main>().Places[14].transform.position;
        GetComponent<Script_Main>().Player_ref.transform.rotation = GetComponent<Script_Main>().Places[14].transform.rotation;
        GetComponent<Script_Main>().Player_ref.GetComponent<playerrotate>().enabled = true;
        GetComponent<Script_Main>().Player_ref.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<camerarotate>().enabled = true;
        Dino1.SetActive(true);
        Dino2.SetActive(true);
        Dino3.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // secondWaveQueued latches so the aim lock and the OnRest Invoke happen once, even though
        // this condition stays true for the rest of the level.
        if (Dino3 == null && Dino2 == null && Dino1 == null)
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
                Invoke("OnRest", 23f);
            }
        }

        // Dino4 to Dino6 are inactive, not destroyed, until OnRest runs, so this cannot hold
        // before the second wave has been released and killed.
        if (Dino6 == null && Dino5 == null && Dino4 == null && Dino3 == null && Dino2 == null && Dino1 == null)
        {
            if (levelDone == false)
            {
                levelDone = true;
                Invoke("Reload", 4f);
                GetComponent<Script_Main>().pausebtn.SetActive(false);
                // The gun reload is run on the Script_Main found under the "Static" tag, passing
                // the gunval of this object's Script_Main.
                GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().GunReload(GetComponent<Script_Main>().gunval);
            }
        }
        // Updated on every frame, whether or not a wave changed, as kill count over
        // Number_Of_Dinos.
        Script_Main.Script_Main_Reference.Ui_dinoCount.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.IAmDead + "/" + Number_Of_Dinos;

    }

    void Reload()
    {
        GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Levelcmp_UI();
    }
    /// <summary>
    /// OnRest is only reached through the Invoke by name above, so its name and that string have to
    /// match.
    /// </summary>
    void OnRest()
    {
        Camera1.GetComponent<playerrotate>().enabled = true;
        camera2.GetComponent<camerarotate>().enabled = true;
        Dino4.SetActive(true);
        Dino5.SetActive(true);
        Dino6.SetActive(true);
    }
}
