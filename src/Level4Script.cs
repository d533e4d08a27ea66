/*
 * Sets up a snow level on the object that also holds Script_Main, places the player at Places[3],
 * enables the rotation scripts and activates both dinos. A 120-second timer shows the fail screen
 * unless both dinos are destroyed first, which cancels it and calls Levelcmp_UI three seconds
 * later.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level4Script : MonoBehaviour
{
    public GameObject Dino1, Dino2;

    /// <summary>
    /// Keeps the win branch to one run, since the destroyed dinos stay null on every later frame.
    /// </summary>
    bool Once;
    public int Number_Of_Dinos;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Script_Main>().SnowEnvi.SetActive(true);
        GetComponent<Script_Main>().Player_ref.transform.position = GetComponent<Script_Main>().Places[3].transform.position;
        GetComponent<Script_Main>().Player_ref.transform.rotation = GetComponent<Script_Main>().Places[3].transform.rotation;
        GetComponent<Script_Main>().Player_ref.GetComponent<playerrotate>().enabled = true;
        GetComponent<Script_Main>().Player_ref.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<camerarotate>().enabled = true;
        Dino1.SetActive(true);
        Dino2.SetActive(true);
        Invoke("Levelfail", 120);
    }

    // Update is called once per frame
    void Update()
    {
        // Unity's == null is also true for destroyed objects, so this fires once both dinos are
        // gone.
        if (Dino1 == null && Dino2 == null && !Once)
        {
            Once = true;
            // Cancels the pending Levelfail, so a win cannot also show the fail screen.
            CancelInvoke();
            GetComponent<Script_Main>().pausebtn.SetActive(false);
            Invoke("Reload",3);
            GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().GunReload(GetComponent<Script_Main>().gunval);
        }
        // Runs every frame and shows IAmDead over Number_Of_Dinos, for example "1/2".
        Script_Main.Script_Main_Reference.Ui_dinoCount.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.IAmDead + "/" + Number_Of_Dinos;
    }


    void Reload()
    {
        GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Levelcmp_UI();
    }

    void Levelfail()
    {
        GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().LevelEnd_.SetActive(true);
    }
}
