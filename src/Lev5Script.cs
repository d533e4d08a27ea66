/*
 * Runs a grass level at Places[4] where five dinos appear one at a time, each activated only after
 * the one before it has been destroyed. Each step has its own flag so it fires once. The final
 * check waits for all five before hiding the pause button, calling GunReload and scheduling Reload
 * four seconds later.
 */
using UnityEngine;

public class Lev5Script : MonoBehaviour
{

    #region Public_Data

    public GameObject Dino1;
    public GameObject Dino2;
    public GameObject Dino3;
    public GameObject Dino4;
    public GameObject Dino5;
    bool dino2Shown;
    bool dino3Shown;
    bool dino4Shown;
    bool dino5Shown;
    bool Once;
    public int Number_Of_Dinos;
    #endregion

    // Use this for initialization
    void Start()
    {
        GetComponent<Script_Main>().GrassEnvi.SetActive(true);
        GetComponent<Script_Main>().Player_ref.transform.position = GetComponent<Script_Main>().Places[4].transform.position;
        GetComponent<Script_Main>().Player_ref.transform.rotation = GetComponent<Script_Main>().Places[4].transform.rotation;
        GetComponent<Script_Main>().Player_ref.GetComponent<playerrotate>().enabled = true;
        GetComponent<Script_Main>().Player_ref.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<camerarotate>().enabled = true;
        Dino1.SetActive(true);

    }

    // Update is called once per frame
    void Update()
    {

        #region Death_Manage
        // A dino that is still inactive is not null, so each link waits for a real kill. For
        // example, Dino3 stays hidden until Dino2 has been activated and then destroyed.
        if (Dino1 == null && !dino2Shown)
        {
            dino2Shown = true;
            Dino2.SetActive(true);
        }
        if (Dino2 == null && !dino3Shown)
        {
            dino3Shown = true;
            Dino3.SetActive(true);
        }
        if (Dino3 == null && !dino4Shown)
        {
            dino4Shown = true;
            Dino4.SetActive(true);
        }
        if (Dino4 == null && !dino5Shown)
        {
            dino5Shown = true;
            Dino5.SetActive(true);
        }

        // Once guards the end step; without it, GunReload and another Reload timer would run on
        // every frame after the last kill.
        if (Dino5 == null && Dino4 == null && Dino3 == null && Dino2 == null && Dino1 == null && !Once)
        {
            Once = true;
			GetComponent<Script_Main>().pausebtn.SetActive(false);
            Invoke("Reload", 4);
			GameObject.FindGameObjectWithTag ("Static").GetComponent <Script_Main> ().GunReload (GetComponent<Script_Main> ().gunval);

        }


		Script_Main.Script_Main_Reference.Ui_dinoCount.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.IAmDead.ToString()+"/"+Number_Of_Dinos;

        #endregion
    }

	void Reload()
	{
		GameObject.FindGameObjectWithTag ("Static").GetComponent <Script_Main> ().Levelcmp_UI ();
	}

}
