/*
 * Runs a two-dino grass level at Places[1]. Start activates Asset_ and Dino1. Once Dino1 is
 * destroyed, Update brings in dino2 playing its "Eat" animation, and the level ends when both are
 * gone. Completion hides the pause button, calls GunReload and opens the level-complete UI after
 * three seconds rather than four.
 */
using UnityEngine;

public class Lev2Script : MonoBehaviour
{


    public GameObject Dino1;
    public GameObject dino2;
    public GameObject Asset_;
    public GameObject Rocks_;
    bool dino2Shown;
    bool levelDone;
    public int Number_Of_Dinos;
    void Start()
    {
        Asset_.SetActive(true);
        GetComponent<Script_Main>().GrassEnvi.SetActive(true);
        GetComponent<Script_Main>().Player_ref.transform.position = GetComponent<Script_Main>().Places[1].transform.position;
        GetComponent<Script_Main>().Player_ref.transform.rotation = GetComponent<Script_Main>().Places[1].transform.rotation;
        GetComponent<Script_Main>().Player_ref.GetComponent<playerrotate>().enabled = true;
        GetComponent<Script_Main>().Player_ref.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<camerarotate>().enabled = true;
        Dino1.SetActive(true);

    }

    // Update is called once per frame
    void Update()
    {

        if (Dino1 == null && !dino2Shown)
        {
            dino2Shown = true;
            // dino2 is activated before Play so that its Animator is on an active object when the
            // Eat state is requested.
            dino2.SetActive(true);

            dino2.GetComponent<Animator>().Play("Eat");
       
        }

		// levelDone keeps this block from running again; without it, GunReload and a new Reload
		// timer would repeat every frame after both are gone.
		if (dino2 == null && Dino1 == null && !levelDone)
		{
			levelDone = true;
			GetComponent<Script_Main>().pausebtn.SetActive(false);
			Invoke("Reload", 3);
			GameObject.FindGameObjectWithTag ("Static").GetComponent <Script_Main> ().GunReload (GetComponent<Script_Main> ().gunval);
		}

        // For example, IAmDead = 1 with Number_Of_Dinos = 2 shows "1/2".
        Script_Main.Script_Main_Reference.Ui_dinoCount.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.IAmDead.ToString() + "/" + Number_Of_Dinos;

    }

	void Reload()
	{
		GameObject.FindGameObjectWithTag ("Static").GetComponent <Script_Main> ().Levelcmp_UI ();
	}

}
