/*
 * Each enable increments a saved counter; when it reaches Times_pop the popup shows and the
 * counter resets, so a Times_pop of 3 shows it every third time.
 */
using UnityEngine;

public class popup_Time : MonoBehaviour {
    public GameObject PopUp_me;
    public int Times_pop;
    private void OnEnable() {
        //to popupshow
        PlayerPrefs.SetInt("PopupLev", PlayerPrefs.GetInt("PopupLev") + 1);
        if (PlayerPrefs.GetInt("PopupLev") >= Times_pop) {
            PopUp_me.SetActive(true);
            PlayerPrefs.SetInt("PopupLev", 0);
        }
    }

}
