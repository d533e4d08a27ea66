/*
 * Deactivates its own object two seconds after each enable.
 */
using UnityEngine;

public class suicide : MonoBehaviour {
	
	void OnEnable () {
	
		Invoke("Off_",2f);
	}

	void Off_()
	{

		this.gameObject.SetActive(false);
	}


}
