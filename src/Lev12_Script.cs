/*
 * Runs a grass level in three steps: Dino1 to Dino4 at start, Dino5 and Dino6 once those four are
 * destroyed, and Dino7 eleven seconds after that. During those eleven seconds both rotation
 * scripts are off and the cameras are held at fixed angles. OnCam_scripts turns the scripts back
 * on and activates Dino7. Completion needs all seven destroyed, then hides the pause button, calls
 * GunReload and opens Levelcmp_UI after four seconds.
 */
using UnityEngine;

public class Lev12_Script : MonoBehaviour {

	public GameObject Dino1;
	public GameObject Dino2;
	public GameObject Dino3;
	public GameObject Dino4;
    public GameObject Dino5;
    public GameObject Dino6;
    public GameObject Dino7;
    public GameObject Camera1;
    public GameObject camera2;
    bool secondWaveShown;
    bool levelDone;
    public int Number_Of_Dinos;
    // Use this for initialization
    void Start () {
		GetComponent<Script_Main> ().GrassEnvi.SetActive (true);
		GetComponent<Script_Main> ().Player_ref.transform.position = GetComponent<Script_Main> ().Places [11].transform.position;
		GetComponent<Script_Main> ().Player_ref.transform.rotation = GetComponent<Script_Main> ().Places [11].transform.rotation;
		GetComponent<Script_Main> ().Player_ref.GetComponent<playerrotate> ().enabled=true;
		GetComponent<Script_Main> ().Player_ref.transform.GetChild (0).transform.GetChild (0).transform.GetComponent<camerarotate> ().enabled = true;
		Dino1.SetActive (true);
		Dino2.SetActive (true);
		Dino3.SetActive (true);
		Dino4.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {

      
        if (Dino4 == null && Dino3 == null && Dino2 == null && Dino1 == null && !secondWaveShown )
        {
            secondWaveShown = true;
           // Both rotation scripts are disabled before the fixed rotations are applied: Camera1 is
           // yawed to -30 degrees and camera2 is reset to identity.
           Camera1.GetComponent<playerrotate>().enabled = false;
            camera2.GetComponent<camerarotate>().enabled = false;
            Camera1.transform.rotation = Quaternion.Euler(0,-30,0);
            camera2.transform.rotation = Quaternion.Euler(0, 0, 0);
            GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().Player_ref.GetComponent<playercontroller>().PlayerInput_Val = true;
            // The 11-second delay sets how long the cameras stay fixed. OnCam_scripts re-enables
            // both scripts and then adds Dino7.
            Invoke("OnCam_scripts", 11f);
            Dino6.SetActive(true);
            Dino5.SetActive(true);
        }



        // While Dino7 exists, even inactive, it is not null, so this check cannot pass before
        // OnCam_scripts has spawned it and it has been destroyed.
        if (Dino7 == null && Dino6 == null && Dino5 == null && Dino4 == null && Dino3 == null && Dino2 == null && Dino1 == null && !levelDone)
        {
            levelDone = true;
            Invoke("Reload", 4);
            GetComponent<Script_Main>().pausebtn.SetActive(false);
            GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>().GunReload(GetComponent<Script_Main>().gunval);
        }
        Script_Main.Script_Main_Reference.Ui_dinoCount.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.IAmDead.ToString() + "/" + Number_Of_Dinos;
    }

	void Reload()
	{
		GameObject.FindGameObjectWithTag ("Static").GetComponent <Script_Main> ().Levelcmp_UI ();
	}

    void OnCam_scripts()
    {
        Camera1.GetComponent<playerrotate>().enabled = true;
        camera2.GetComponent<camerarotate>().enabled = true;
        Dino7.SetActive(true);
    }
}
