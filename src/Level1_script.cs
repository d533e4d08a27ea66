/*
 * Sets up the first level from the Script_Main on the same object. It shows the grass environment,
 * puts the player at the first spawn point and turns on player and camera rotation. Each frame it
 * refreshes the kill counter and waits for the one dinosaur to be destroyed, then starts the
 * level-complete sequence.
 */
using UnityEngine;

public class Level1_script : MonoBehaviour {

    public GameObject Dino1;

    bool once;

    public int Number_Of_Dinos;

    // Use this for initialization
    void Start ()
    {
        GetComponent<Script_Main>().GrassEnvi.SetActive(true);
        GetComponent<Script_Main>().Player_ref.transform.position = GetComponent<Script_Main>().Places[0].transform.position;
        GetComponent<Script_Main>().Player_ref.transform.rotation = GetComponent<Script_Main>().Places[0].transform.rotation;

        GetComponent<Script_Main>().Player_ref.GetComponent<playerrotate>().enabled = true;
        // The camerarotate component is looked up on the player's first child's first child, so
        // the player hierarchy must keep that shape.
        GetComponent<Script_Main>().Player_ref.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<camerarotate>().enabled = true;

        Dino1.SetActive(true);
    }

    void Update()
    {
        // Unity's == treats a destroyed object as null, so this fires once Dino1 has been
        // destroyed. The once flag keeps the pause-button, reload and invoke steps from repeating
        // on later frames.
        if (Dino1 == null && !once)
        {
            GetComponent<Script_Main>().pausebtn.SetActive(false);
            once = true;
            GetComponent<Script_Main>().GunReload(GetComponent<Script_Main>().gunval);
            Invoke("Reload", 2f);
        }

      // Rewritten every frame from the shared kill count, for example "1/1" once the single
      // dinosaur is down.
      Script_Main.Script_Main_Reference.Ui_dinoCount.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.IAmDead.ToString() + "/" + Number_Of_Dinos;
    }

    void Reload()
    {
        GetComponent<Script_Main>().Levelcmp_UI();
    }
}
