/*
 * Hides its own object on the first primary mouse button press, after which Update stops running.
 */
using UnityEngine;

public class Tut_off : MonoBehaviour {

	void Update () 
	{ 
		
		if (Input.GetMouseButtonDown(0)) 
		{ 
			this.gameObject.SetActive(false);
		}

	}		
}
