/*
 * Runs a three-dino grass level. Start places the player at Places[10], enables the player and
 * camera rotation scripts and activates all three dinos at once. Update ends the level when all
 * three are destroyed, and Go_Dinos, when called, switches on Attack_Default for Dino2 and Dino3.
 */
using UnityEngine;

public class Lev11_Script : MonoBehaviour
{
    public GameObject Dino1;
    public GameObject Dino2;
    public GameObject Dino3;
    public int Number_Of_Dinos;
    bool levelDone;
    // Use this for initialization
    void Start()
    {

        GetComponent<Script_Main>().GrassEnvi.SetActive(true);
        GetComponent<Script_Main>().Player_ref.transform.position = GetComponent<Script_Main>().Places[10].transform.position;
        GetComponent<Script_Main>().Player_ref.transform.rotation = GetComponent<Script_Main>().Places[10].transform.rotation;
        GetComponent<Script_Main>().Player_ref.GetComponent<playerrotate>().enabled = true;
        // The camera rotation script sits on the player's first child's first child.
        GetComponent<Script_Main>().Player_ref.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<camerarotate>().enabled = true;
        Dino1.SetActive(true);
        Dino2.SetActive(true);
        Dino3.SetActive(true);

    }

    // Update is called once per frame
    void Update()
    {



		if (Dino1 == null && Dino2 == null && Dino3 == null && !levelDone) {
			// The flag is latched so that GunReload and the four-second Reload timer run once,
			// even though Update keeps seeing the nulls on later frames.
			levelDone = true;
			Invoke("Reload",4);
			GetComponent<Script_Main>().pausebtn.SetActive(false);
			GameObject.FindGameObjectWithTag ("Static").GetComponent <Script_Main> ().GunReload (GetComponent<Script_Main> ().gunval);
		}
		Script_Main.Script_Main_Reference.Ui_dinoCount.GetComponent<UILabel>().text = Script_Main.Script_Main_Reference.IAmDead.ToString()+"/"+Number_Of_Dinos;

    }

	void Reload()
	{
		GameObject.FindGameObjectWithTag ("Static").GetComponent <Script_Main> ().Levelcmp_UI ();
	}
    public void Go_Dinos()
    {
        Dino2.GetComponent<Attack_Default>().enabled = true;
        Dino3.GetComponent<Attack_Default>().enabled = true;
    }

}
