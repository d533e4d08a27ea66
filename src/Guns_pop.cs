/*
 * Counts enables in the PopupGun preference. When the count reaches Times_pop, it shows PopUp_me
 * and resets the count to zero.
 */
using UnityEngine;

public class Guns_pop : MonoBehaviour {
	public GameObject PopUp_me;

	public int Times_pop;
	void OnEnable(){
		
		PlayerPrefs.SetInt ("PopupGun", PlayerPrefs.GetInt ("PopupGun") + 1);
		if (PlayerPrefs.GetInt ("PopupGun") >= Times_pop) {
			PopUp_me.SetActive (true);
			PlayerPrefs.SetInt ("PopupGun", 0);
		
		}
	
}
}
