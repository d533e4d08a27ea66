/*
 * Lights the first starsgive stars and marks the level-complete UI as rateable when four or five
 * stars are given.
 */
using UnityEngine;

public class Ratestar : MonoBehaviour {
    public GameObject[] Stars;
    public int starsgive;
	public void RateMe () {
        // All stars are cleared first, so a lower rating given after a higher one turns the extra
        // stars off.
        for (int i = 0; i < Stars.Length; i++) {
            Stars[i].SetActive(false);
        }        
        for (int j = 0; j < starsgive; j++) {
            Stars[j].SetActive(true);
        }
        //calculation for ratte me  
        if (starsgive == 4 || starsgive == 5) {
            GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>()
                .LevelCmplt_Ui.GetComponent<Lev_Incscript>().ucanrate= true;
        }
        else {
            GameObject.FindGameObjectWithTag("Static").GetComponent<Script_Main>()
                .LevelCmplt_Ui.GetComponent<Lev_Incscript>().ucanrate = false;
        }   
    }
}
