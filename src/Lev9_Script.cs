using UnityEngine;

/// <summary>
/// Level 9: six targets shot in order while one Dinosaur stays active; clearing the targets ends
/// the level.
/// </summary>
public class Lev9_Script : MonoBehaviour {
	public GameObject Aim1;
	public GameObject Aim2;
	public GameObject Aim3;
	public GameObject Aim4;
	public GameObject Aim5;
	public GameObject Aim6;
	bool _Aim1;
	bool _Aim2;
	bool _Aim3;
	bool _Aim4;
	bool _Aim5;
	bool _Aim6;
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
		Dinosaur.SetActive (true);
		Aim1.SetActive (true);
	
}
	
	// Update is called once per frame
	void Update () {


		
        // Each target appears only after the previous one is destroyed. Aim1 is enabled in Start.
        if (Aim1 == null && !_Aim1)
        {
            _Aim1 = true;
            Aim2.SetActive(true);
        }




        if (Aim2 == null && !_Aim2)
        {
            _Aim2 = true;
            Aim3.SetActive(true);
        }







        if (Aim3 == null && !_Aim3)
        {
            _Aim3 = true;
            Aim4.SetActive(true);
        }






        if (Aim4 == null && !_Aim4)
        {
            _Aim4 = true;
            Aim5.SetActive(true);
        }

        if (Aim5 == null && !_Aim5)
        {
            _Aim5 = true;
            Aim6.SetActive(true);
        }


        // Once is checked first so this block is skipped cheaply after the level has finished.
        if (!Once && Aim6 == null && Aim5 == null && Aim4 == null && Aim3 == null && Aim2 == null && Aim1 == null)
        {
            Once = true;
            // Setting Health_ to 0 kills the remaining dinosaur through Default_script rather than
            // by a shot.
            Dinosaur.GetComponent<Default_script>().Health_ = 0;
            Invoke("Reload", 4);
			GetComponent<Script_Main>().pausebtn.SetActive(false);
			GameObject.FindGameObjectWithTag ("Static").GetComponent <Script_Main> ().GunReload (GetComponent<Script_Main> ().gunval);
		}


		// Number_Of_Dinos is set in the inspector. The kill count comes from IAmDead, not from the
		// targets here.
		Script_Main.Script_Main_Reference.Ui_dinoCount.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.IAmDead.ToString()+"/"+Number_Of_Dinos;

	}

	void Reload()
	{
		GameObject.FindGameObjectWithTag ("Static").GetComponent <Script_Main> ().Levelcmp_UI ();
	}

}
