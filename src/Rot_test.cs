using UnityEngine;

public class Rot_test : MonoBehaviour {

	// Update is called once per frame
	void Update () {
        // Turns 30 degrees every frame, so spin speed follows frame rate.
        gameObject.transform.Rotate(Vector3.back * 30f);
	}
}
