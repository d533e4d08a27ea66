/*
 * While Guns[Index__] is set, raises this object's UISprite fillAmount by 0.05 per frame until it
 * reaches Gunvalues[Index__]. It never lowers the fill. False_all clears every flag, which stops
 * the filling.
 */
using UnityEngine;

public class GunDetails_script : MonoBehaviour {
	public bool[] Guns;

	public float[] Gunvalues;

	public int Index__;
	bool increase_decrease;

	// Update is called once per frame
	void  Update() {
	
		if (Guns [Index__]) {
			if (Gunvalues [Index__] > GetComponent<UISprite> ().fillAmount) {

				GetComponent<UISprite> ().fillAmount += 0.05f;
			}
		} 

	}

	public void False_all(){
		for (int i = 0; i < Guns.Length; i++) {
			Guns [i] = false;
		}
	}
}
