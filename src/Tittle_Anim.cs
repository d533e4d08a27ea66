/*
 * Plays the Animator state anim on enable and switches the Animator off six seconds later,
 * freezing that pose. CancelInvoke restarts the timer when the object is re-enabled.
 */
using UnityEngine;

public class Tittle_Anim : MonoBehaviour {

	void OnEnable () {

		CancelInvoke ();
		GetComponent<Animator> ().enabled = true;
		GetComponent<Animator> ().Play ("anim");
		Invoke ("stopanim", 6f);
	}


	void stopanim()
	{
		GetComponent<Animator> ().enabled = false;
	}

	 
}
