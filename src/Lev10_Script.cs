/*
 * Runs one desert level in two waves. Start places the player at Places[9], turns on both rotation
 * scripts and activates Dino1 to Dino3. Update polls the dino fields every frame; Unity's
 * overloaded == makes a destroyed GameObject compare equal to null, so a wave counts as cleared
 * once its objects are destroyed. Clearing the first wave schedules On_Remain ten seconds later,
 * which activates Dino4 to Dino6 and sets can_Attack. When the completion check passes, the pause
 * button is hidden, GunReload runs and Reload opens the level-complete UI four seconds later.
 */
using UnityEngine;

public class Lev10_Script : MonoBehaviour {
	public GameObject Dino1;
	public GameObject Dino2;
	public GameObject Dino3;
	public GameObject Dino4;
	public GameObject Dino5;
	public GameObject Dino6;
	bool secondWaveQueued;
	bool levelDone;
    public bool can_Attack;
	public int Number_Of_Dinos;
	// Use this for initialization
	void Start () {

		GetComponent<Script_Main> ().DesertEnvi.SetActive (true);
		GetComponent<Script_Main> ().Player_ref.transform.position = GetComponent<Script_Main> ().Places [9].transform.position;
		GetComponent<Script_Main> ().Player_ref.transform.rotation = GetComponent<Script_Main> ().Places [9].transform.rotation;
		GetComponent<Script_Main> ().Player_ref.GetComponent<playerrotate> ().enabled=true;
		GetComponent<Script_Main> ().Player_ref.transform.GetChild (0).transform.GetChild (0).transform.GetComponent<camerarotate> ().enabled = true;
		Dino1.SetActive(true);
		Dino2.SetActive (true);
		Dino3.SetActive (true);
		
	}
	
	// Update is called once per frame
	void Update () {
		


		if (Dino3 == null && Dino2 == null && Dino1 == null && !secondWaveQueued) {
			// The flag is set before Invoke so the ten-second timer is scheduled once, not again
			// on every later frame while the first three stay null.
			secondWaveQueued = true;
			GameObject.FindGameObjectWithTag ("Static").GetComponent <Script_Main> ().Player_ref.GetComponent<playercontroller> ().PlayerInput_Val = true;
			Invoke ("On_Remain", 10);

		}
        if (Dino6 == null && Dino2 == null && Dino3 == null && Dino4 == null && Dino5 == null && Dino6 == null && !levelDone)
        {
            levelDone = true;
            Invoke("Reload", 4);
            GetComponent<Script_Main>().pausebtn.SetActive(false);
            GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().GunReload(GetComponent<Script_Main>().gunval);
        }
        // Rewritten every frame from the shared death counter. For example, IAmDead = 4 with
        // Number_Of_Dinos = 6 shows "4/6".
        Script_Main.Script_Main_Reference.Ui_dinoCount.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.IAmDead.ToString() + "/" + Number_Of_Dinos;

    }

	void Reload()
	{
		GameObject.FindGameObjectWithTag ("Static").GetComponent <Script_Main> ().Levelcmp_UI ();
	}
    public void Attck_first()
    {
        Dino1.GetComponent<Attack_Default>().enabled = false;
        Dino1.AddComponent < Attack_Default>();
    }
    void On_Remain()
    {
        Dino4.SetActive(true);
        Dino5.SetActive(true);
        Dino6.SetActive(true);
        can_Attack = true;
    }
    public void Attck_first2()
    {

        // Destroy is deferred until the end of the frame, so the GetComponent calls below can
        // still return the component being removed. Speed repeats the assignments one second
        // later, when only the added component remains.
        Destroy(Dino4.GetComponent<Attack_Default>());
        Dino4.AddComponent<Attack_Default>();

        Dino4.GetComponent<Attack_Default>().attackspeed = 0.15f;
        Destroy(Dino5.GetComponent<Attack_Default>());
        Dino5.AddComponent<Attack_Default>();
        Dino5.GetComponent<Attack_Default>().attackspeed = 0.15f;

        Destroy(Dino6.GetComponent<Attack_Default>());
        Dino6.AddComponent<Attack_Default>();

        Dino6.GetComponent<Attack_Default>().attackspeed = 0.15f;
        Invoke("Speed", 1f);
    }


    void Speed()
    {
        Dino4.GetComponent<Attack_Default>().attackspeed = 0.15f;
        Dino5.GetComponent<Attack_Default>().attackspeed = 0.15f;
        Dino6.GetComponent<Attack_Default>().attackspeed = 0.15f;
    }

}
