/*
 * While this object is enabled, the UI-tagged Ui_Scripts shows Mm_dino1 and hides Mm_Dino2 and
 * Mm_dino3. Disabling this object hides all three.
 */
using UnityEngine;

public class Dinos_ : MonoBehaviour {

	void OnEnable()
	{
		GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts>().Mm_dino1.SetActive (true);
		GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts>().Mm_Dino2.SetActive (false);
		GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts>().Mm_dino3.SetActive (false);
	}
	void OnDisable()
	{
		// On unload or quit the UI object may be gone already.
		if (GameObject.FindGameObjectWithTag ("UI") == null) return;
		GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts>().Mm_dino1.SetActive (false);
		GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts>().Mm_Dino2.SetActive (false);
		GameObject.FindGameObjectWithTag ("UI").GetComponent<Ui_Scripts>().Mm_dino3.SetActive (false);
	}
}
