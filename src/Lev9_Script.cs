/*
 * Runs a grass level at Places[8] built around six targets, Aim1 to Aim6, shown one at a time
 * while a single Dinosaur object stays active throughout. Each target is activated only after the
 * previous one has been destroyed. When all six are gone, the Dinosaur's Default_script gets
 * Health_ = 0 and the usual end sequence follows: hide the pause button, call GunReload, and open
 * Levelcmp_UI four seconds later.
 */
using UnityEngine;

public class Lev9_Script : MonoBehaviour {
	public GameObject Aim1;
	public GameObject Aim2;
	public GameObject Aim3;
	public GameObject Aim4;
	public GameObject Aim5;
	public GameObject Aim6;
	bool aim2Shown;
	bool aim3Shown;
	bool aim4Shown;
	bool aim5Shown;
	bool aim6Shown;
    bool Once;
    public GameObject Dinosaur;
    public int Number_Of_Dinos;
	// Use this for initialization
	void Start () {


		GetComponent<Script_Main> ().GrassEnvi.SetActive (true);
		GetComponent<Script_Main> ().Player_ref.transform.position = GetComponent<Script_Main> ().Places [8].transform.position;
		GetComponent<Script_Main> ().Player_ref.transform.rotation = GetComponent<Script_Main> ().Places [8].transform.rotation;
		GetComponent<Script_Main> ().Player_ref.GetComponent<playerrotate> ().enabled=true;
		GetComponent<Script_Main> ().Player_ref.transform.GetChild (0).transform.GetChild (0).transform.GetComponent<camerarotate> ().enabled = true;
		// Only Dinosaur and the first target are activated here; the other five wait for the chain
		// in Update.
		Dinosaur.SetActive (true);
		Aim1.SetActive (true);
	
}
	
	// Update is called once per frame
	void Update () {


		
        // Each aimNShown flag latches its step so SetActive is called once rather than on every
        // later frame.
        if (Aim1 == null && !aim2Shown)
        {
            aim2Shown = true;
            Aim2.SetActive(true);
        }




        if (Aim2 == null && !aim3Shown)
        {
            aim3Shown = true;
            Aim3.SetActive(true);
        }







        if (Aim3 == null && !aim4Shown)
        {
            aim4Shown = true;
            Aim4.SetActive(true);
        }






        if (Aim4 == null && !aim5Shown)
        {
            aim5Shown = true;
            Aim5.SetActive(true);
        }

        if (Aim5 == null && !aim6Shown)
        {
            aim6Shown = true;
            Aim6.SetActive(true);
        }


        if (!Once && Aim6 == null && Aim5 == null && Aim4 == null && Aim3 == null && Aim2 == null && Aim1 == null)
        {
            Once = true;
            // Completion is driven by the targets, not the dinosaur: its health is forced to zero
            // only after the sixth target is destroyed.
            Dinosaur.GetComponent<Default_script>().Health_ = 0;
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

}
