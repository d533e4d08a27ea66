/*
 * Runs a desert level at Places[6]. Dino1 and Dino2 start together, and Dino3 appears eight
 * seconds after both are destroyed. Dino4 and Dino5 then follow one at a time, each after its
 * predecessor dies. Every step is guarded by its own flag so the per-frame polling triggers it
 * once.
 */
using UnityEngine;

public class Lev7_Script : MonoBehaviour
{

    public GameObject Dino1;
    public GameObject Dino2;
    public GameObject Dino3;
    public GameObject Dino4;
    public GameObject Dino5;
    bool dino3Queued;
    bool dino4Shown;
    bool dino5Shown;
    bool Once;
    public int Number_Of_Dinos;
    void Start()
    {

        GetComponent<Script_Main>().DesertEnvi.SetActive(true);
        GetComponent<Script_Main>().Player_ref.transform.position = GetComponent<Script_Main>().Places[6].transform.position;
        GetComponent<Script_Main>().Player_ref.transform.rotation = GetComponent<Script_Main>().Places[6].transform.rotation;
        GetComponent<Script_Main>().Player_ref.GetComponent<playerrotate>().enabled = true;
        GetComponent<Script_Main>().Player_ref.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<camerarotate>().enabled = true;
        Dino1.SetActive(true);
        Dino2.SetActive(true);

    }


    void Update()
    {

        if (Dino1 == null && Dino2 == null && !dino3Queued)
        {
            // Setting the flag before Invoke keeps Wait from being scheduled again on each frame
            // during the eight-second gap.
            dino3Queued = true;
            
            Invoke("Wait", 8);

        }
        // Dino3 stays non-null while inactive during the delay, so Dino4 cannot appear early.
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

        // The five-way check together with Once makes the end sequence run exactly once: hide the
        // pause button, call GunReload, then Reload in four seconds.
        if (Dino5 == null && Dino4 == null && Dino3 == null && Dino2 == null && Dino1 == null && !Once)
        {
            Once = true;
            
            Invoke("Reload", 4);
			GetComponent<Script_Main>().pausebtn.SetActive(false);
			GameObject.FindGameObjectWithTag ("Static").GetComponent <Script_Main> ().GunReload (GetComponent<Script_Main> ().gunval);

        }


		Script_Main.Script_Main_Reference.Ui_dinoCount.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.IAmDead.ToString()+"/"+Number_Of_Dinos;
	}

	void Reload()
	{
		GameObject.FindGameObjectWithTag ("Static").GetComponent <Script_Main> ().Levelcmp_UI ();
	}

    void Wait()
    {
        Dino3.SetActive(true);
    }
}
