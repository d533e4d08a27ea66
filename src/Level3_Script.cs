/*
 * Sets up the third level in the desert, with the player at the third spawn point and two
 * dinosaurs active. It finishes when both dinosaurs are destroyed, and AttackBoth lets other code
 * turn on both dinosaurs' Attack_Player behaviour at once.
 */
using UnityEngine;

public class Level3_Script : MonoBehaviour
{
    public GameObject Dino1;

    public GameObject Dino2;

    public int Number_Of_Dinos;

    // Use this for initialization
    void Start()
    {
        GetComponent<Script_Main>().DesertEnvi.SetActive(true);
        GetComponent<Script_Main>().Player_ref.transform.position = GetComponent<Script_Main>().Places[2].transform.position;
        GetComponent<Script_Main>().Player_ref.transform.rotation = GetComponent<Script_Main>().Places[2].transform.rotation;

        GetComponent<Script_Main>().Player_ref.GetComponent<playerrotate>().enabled = true;
        GetComponent<Script_Main>().Player_ref.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<camerarotate>().enabled = true;

        Dino1.SetActive(true);
        Dino2.SetActive(true);
    }

    /// <summary>
    /// Enables Attack_Player on both dinosaurs together, so neither starts attacking before the
    /// other.
    /// </summary>
    public void AttackBoth()
    {
        Dino1.GetComponent<Attack_Player>().enabled = true;
        Dino2.GetComponent<Attack_Player>().enabled = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Both references must read as destroyed. With one dinosaur left the level keeps running.
        if (Dino1 == null && Dino2 == null)
        {
            GetComponent<Script_Main>().GunReload(GetComponent<Script_Main>().gunval);
            GetComponent<Script_Main>().pausebtn.SetActive(false);

            Invoke("Reload", 2f);
            // Disabling the component stops Update on later frames, so completion runs only once.
            // The counter line below still runs in this frame.
            enabled = false;

        }

        // Shows kills against the level total, for example "1/2" after the first dinosaur dies.
        Script_Main.Script_Main_Reference.Ui_dinoCount.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.IAmDead.ToString() + "/" + Number_Of_Dinos;
    }

    void Reload()
    {
        GetComponent<Script_Main>().Levelcmp_UI();
    }
}
