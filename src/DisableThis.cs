/*
 * Deactivates its own object one second after each enable.
 */
using UnityEngine;

public class DisableThis : MonoBehaviour {
	void OnEnable()
	{
		Invoke ("Off_", 1f);
	}
	void Off_()
	{
		gameObject.SetActive (false);
	}
}
