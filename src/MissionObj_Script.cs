/*
 * Shows the mission briefing for the saved level and starts play when Hunt is called. On enable it
 * hides every dinosaur, then reads "Lev" and shows that level's mission camera, environment,
 * dinosaurs and objective text. Hunt turns on Script_Main and hides all cameras, dinosaurs and the
 * briefing panel. The objects it drives are the ones Script_Main exposes, such as the environments
 * and the snow particle object.
 */
using UnityEngine;

public class MissionObj_Script : MonoBehaviour {

    /// <summary>
    /// The grass, desert and snow briefing cameras are shown one at a time by level. Hunt turns all
    /// three off.
    /// </summary>
    public GameObject GrassMissioncam;

    public GameObject missionobj;

    public GameObject DesertMissioncam;

    public GameObject Snow_Missioncam;

    /// <summary>
    /// Holds every level's dinosaurs in one array, grouped by level value. The last branch reads
    /// index 47, so it needs at least 48 entries.
    /// </summary>
    public GameObject[] dinos;

    /// <summary>
    /// Holds the objective text indexed by level value 0 to 19, so it needs at least 20 entries.
    /// </summary>
    public string[] Mission_Obj_;

    void OnEnable()
    {
        // Hiding every dinosaur first means only the selected level's set shows, even if dinosaurs
        // from another level were left active.
        for(int i = 0; i < dinos.Length; i++)
        {
            dinos[i].SetActive(false);
        }

        // PlayerPrefs.GetInt returns 0 when "Lev" was never saved, so a fresh install gets this
        // first branch. Each branch picks a camera and environment, turns on its own slots in
        // dinos, and takes the objective text at the same index as the level value.
        if (PlayerPrefs.GetInt("Lev") == 0)
        {
            GrassMissioncam.SetActive(true);
            GetComponent<Script_Main>().GrassEnvi.SetActive(true);
            dinos[0].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[0];
        }
        // level2
        else if (PlayerPrefs.GetInt("Lev") == 1)
        {
            // Level value 1 uses the same grass camera and environment as value 0, but a different
            // dinosaur in slot 1.
            GrassMissioncam.SetActive(true);
            GetComponent<Script_Main>().GrassEnvi.SetActive(true);
            dinos[1].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[1];
            
        }
        // level3
        else if (PlayerPrefs.GetInt("Lev") == 2)
        {
            // Level value 2 is the first desert briefing and shows two dinosaurs, in slots 2 and
            // 3.
            DesertMissioncam.SetActive(true);
            GetComponent<Script_Main>().DesertEnvi.SetActive(true);
            dinos[2].SetActive(true);
            dinos[3].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[2];
        }

        // level4
        else if (PlayerPrefs.GetInt("Lev") == 3)
        {
            Snow_Missioncam.SetActive(true);
            GetComponent<Script_Main>().SnowEnvi.SetActive(true);
            // Snow levels also switch on the snow particle object, which the grass and desert
            // branches never change.
            GetComponent<Script_Main>().SnowParticle_.SetActive(true);
            dinos[4].SetActive(true);
            dinos[5].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[3];
        }

        // level5
        else if (PlayerPrefs.GetInt("Lev") == 4)
        {
            GrassMissioncam.SetActive(true);
            GetComponent<Script_Main>().GrassEnvi.SetActive(true);
            dinos[6].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[4];
        }

        // level6
        else if (PlayerPrefs.GetInt("Lev") == 5)
        {
            GrassMissioncam.SetActive(true);
            GetComponent<Script_Main>().GrassEnvi.SetActive(true);
            dinos[7].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[5];
        }

        // level7
        else if (PlayerPrefs.GetInt("Lev") == 6)
        {
            DesertMissioncam.SetActive(true);
            GetComponent<Script_Main>().DesertEnvi.SetActive(true);
            // Level value 6 shows three dinosaurs from the consecutive slots 8, 9 and 10.
            dinos[8].SetActive(true);
            dinos[9].SetActive(true);
            dinos[10].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[6];
        }

        // level8
        else if (PlayerPrefs.GetInt("Lev") == 7)
        {
            GrassMissioncam.SetActive(true);
            GetComponent<Script_Main>().GrassEnvi.SetActive(true);
            // Slots 11 to 13 belong to level value 7. They are enabled here in the order 12, 11,
            // 13.
            dinos[12].SetActive(true);
            dinos[11].SetActive(true);
            dinos[13].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[7];
        }

        // level9
        else if (PlayerPrefs.GetInt("Lev") == 8)
        {
            GrassMissioncam.SetActive(true);
            GetComponent<Script_Main>().GrassEnvi.SetActive(true);
            dinos[14].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[8];
        }

        // level10
        else if (PlayerPrefs.GetInt("Lev") == 9)
        {
            DesertMissioncam.SetActive(true);
            GetComponent<Script_Main>().DesertEnvi.SetActive(true);
            dinos[15].SetActive(true);
            dinos[16].SetActive(true);
            dinos[17].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[9];
        }

        // level11
        else if (PlayerPrefs.GetInt("Lev") == 10)
        {
            GrassMissioncam.SetActive(true);
            GetComponent<Script_Main>().GrassEnvi.SetActive(true);
            dinos[18].SetActive(true);
            dinos[19].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[10];
        }

        // level12
        else if (PlayerPrefs.GetInt("Lev") == 11)
        {
            GrassMissioncam.SetActive(true);
            GetComponent<Script_Main>().GrassEnvi.SetActive(true);
            dinos[20].SetActive(true);
            dinos[21].SetActive(true);
            dinos[22].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[11];
        }

        // level13

        else if (PlayerPrefs.GetInt("Lev") == 12)
        {
            Snow_Missioncam.SetActive(true);
            // Level value 12 is the second snow level, with the same camera, environment and
            // particle setup as value 3, and slots 23 to 25.
            GetComponent<Script_Main>().SnowEnvi.SetActive(true);
            GetComponent<Script_Main>().SnowParticle_.SetActive(true);
            dinos[23].SetActive(true);
            dinos[24].SetActive(true);
            dinos[25].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[12];
        }

        // level14

        else if (PlayerPrefs.GetInt("Lev") == 13)
        {
            DesertMissioncam.SetActive(true);
            GetComponent<Script_Main>().DesertEnvi.SetActive(true);
            dinos[26].SetActive(true);
            dinos[27].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[13];
        }

        // level15

        else if (PlayerPrefs.GetInt("Lev") == 14)
        {
            GrassMissioncam.SetActive(true);
            GetComponent<Script_Main>().GrassEnvi.SetActive(true);
            dinos[28].SetActive(true);
            dinos[29].SetActive(true);
            dinos[30].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[14];
        }

        // level16

        else if (PlayerPrefs.GetInt("Lev") == 15)
        {
            GrassMissioncam.SetActive(true);
            GetComponent<Script_Main>().GrassEnvi.SetActive(true);
            dinos[31].SetActive(true);
            dinos[32].SetActive(true);
            dinos[33].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[15];
        }

        // level17

        else if (PlayerPrefs.GetInt("Lev") == 16)
        {
            GrassMissioncam.SetActive(true);
            GetComponent<Script_Main>().GrassEnvi.SetActive(true);
            // Level value 16 shows four dinosaurs, slots 34 to 37, the most of any level so far.
            dinos[34].SetActive(true);
            dinos[35].SetActive(true);
            dinos[36].SetActive(true);
            dinos[37].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[16];
        }

        // level18

        else if (PlayerPrefs.GetInt("Lev") == 17)
        {
            DesertMissioncam.SetActive(true);
            GetComponent<Script_Main>().DesertEnvi.SetActive(true);
            dinos[38].SetActive(true);
            dinos[39].SetActive(true);
            dinos[40].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[17];
        }

        // level19

        else if (PlayerPrefs.GetInt("Lev") == 18)
        {
            GrassMissioncam.SetActive(true);
            GetComponent<Script_Main>().GrassEnvi.SetActive(true);
            dinos[41].SetActive(true);
            dinos[42].SetActive(true);
            dinos[43].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[18];
        }

        // level20

        else if (PlayerPrefs.GetInt("Lev") == 19)
        {
            DesertMissioncam.SetActive(true);
            GetComponent<Script_Main>().DesertEnvi.SetActive(true);
            // Level value 19, the last branch, shows slots 44 to 47. Any "Lev" value outside 0 to
            // 19 matches no branch, so all dinosaurs stay hidden and no camera or text changes.
            dinos[44].SetActive(true);
            dinos[45].SetActive(true);
            dinos[46].SetActive(true);
            dinos[47].SetActive(true);
            missionobj.GetComponent<UILabel>().text = Mission_Obj_[19];
        }
    }

    /// <summary>
    /// Ends the briefing. It enables Script_Main, then turns off all three cameras and every
    /// dinosaur in dinos whatever level was shown, so the next OnEnable starts from a clear state.
    /// </summary>
    public void Hunt()
    {
        GetComponent<Script_Main>().enabled = true;

        GrassMissioncam.SetActive(false);
        DesertMissioncam.SetActive(false);
        Snow_Missioncam.SetActive(false);

        for (int i = 0; i < dinos.Length; i++)
        {
            dinos[i].SetActive(false);
        }

        // Deactivating the label's parent hides the whole briefing panel and not just the text.
        missionobj.transform.parent.gameObject.SetActive(false);

        // An object tagged Start must exist with an AudioSource, or this lookup chain fails.
        GameObject.FindGameObjectWithTag("Start").GetComponent<AudioSource>().Play();
    }
}
