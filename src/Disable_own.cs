/*
 * Offers a public method that deactivates this object when called.
 */
using UnityEngine;

public class Disable_own : MonoBehaviour {
	public void OffSelf()
	{
		gameObject.SetActive (false);
	}
}
