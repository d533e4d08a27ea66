/*
 * Runs a grass level at Places[5] with two waves of two. When Dino1 and Dino2 are both destroyed,
 * Update sets the player controller's MyTime to 20 and PlayerInput_Val to true. Stop_ then
 * activates Dino3 and Dino4 twenty seconds later. Destroying all four hides the pause button,
 * calls GunReload and opens the level-complete UI after four seconds.
 */
using UnityEngine;

public class Lev6_Script : MonoBehaviour
{

    public GameObject Dino1;
    public GameObject Dino2;
    public GameObject Dino3;
    public GameObject Dino4;
    bool once;
    bool levelDone;
    public int Number_Of_Dinos;
    void Start()
    {

        GetComponent<Script_Main>().GrassEnvi.SetActive(true);
        GetComponent<Script_Main>().Player_ref.transform.position = GetComponent<Script_Main>().Places[5].transform.position;
        GetComponent<Script_Main>().Player_ref.transform.rotation = GetComponent<Script_Main>().Places[5].transform.rotation;
        GetComponent<Script_Main>().Player_ref.GetComponent<playerrotate>().enabled = true;
        GetComponent<Script_Main>().Player_ref.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<camerarotate>().enabled = true;
        Dino1.SetActive(true);
        Dino2.SetActive(true);
    }


    void Update()
    {

        if(Dino2 == null && Dino1 == null && !once)
        {
            // MyTime gets the same 20 as the Stop_ delay below, so both count one 20-second
            // interval from this frame.
            GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref.GetComponent<playercontroller>().MyTime = 20;
            once = true;
            GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref.GetComponent<playercontroller>().PlayerInput_Val = true;
            Invoke("Stop_", 20f);
        }

		// Dino3 and Dino4 are inactive, not null, during the 20 seconds, so this check cannot pass
		// until they have spawned and been destroyed.
		if (Dino4 == null && Dino3 == null && Dino2 == null && Dino1 == null && !levelDone)
		{
			levelDone = true;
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

    void Stop_()
    {
        Dino3.SetActive(true);
        Dino4.SetActive(true);
        
    }
}
